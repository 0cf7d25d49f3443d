/*
 * Backs the personal-account editing control with its field handlers and its save checks. When an
 * ID number is typed on a new record, the handler looks for earlier records with that number and
 * can copy one into the current row. Other handlers fill the declined name forms, pick or clear
 * reference-book values and derive the full name and sex label. CheckData validates the form
 * before saving, and the caption and pay-label helpers format text from the row. Every handler
 * edits the shared `rowLS` row and then calls `ChangeLS(2, 0)`.
 */
using MELVILIA.Config;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using static PayData.LicSchet;
using PayGUI.PayEnv;
using PayGUI.PayTools.HandBook;
using PayInterface;
using PayInterface.Envr;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;

namespace PayGUI.PayLicSchet
{
  public partial class LicSchet : UserControl, ITabUserControl2, ITabUserControl
  {
    /// <summary>
    /// Records the personnel number held before editing starts, so later code can compare it with
    /// the edited value. `Convert.ToInt32` turns a null value into 0.
    /// </summary>
    private void uteTn_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
    {
      UltraNumericEditor c = sender as UltraNumericEditor;
      if (c is null)
        return;
      CurrTN = Convert.ToInt32(c.Value);
    }

    /// <summary>
    /// Runs when the ID-number editor loses focus. The earlier-records search runs only on a row
    /// whose ISCHANGE is 1 (the value for which SetCaption adds the "new" suffix) and only when
    /// text was entered. Any other row just takes the text as NUM.
    /// </summary>
    private void uteINN_AfterExitEditMode(object sender, EventArgs e)
    {
      UltraTextEditor c = sender as UltraTextEditor;
      if (c is null)
        return;
      string text = c.Text;
      if (rowLS.ISCHANGE == (short)1 && !string.IsNullOrEmpty(text))
      {
        DateTime dateEnd;
        LICSCHETDataTable dt = new LICSCHETDataTable();
        // Collects rows from the unit's account table whose trimmed NUM equals the typed text and
        // whose end date is before the current calculation period. A missing end date counts as
        // `DateTime.MaxValue`, so open-ended records never match.
        foreach (LICSCHETRow row in _ReestrEnv.Unit.ZrpLicSchet.Rows)
        {
          string rowInn = row[tabLS.NUMColumn.ColumnName] == DBNull.Value ? string.Empty : row.NUM.Trim();
          dateEnd = row[tabLS.DATEENDColumn.ColumnName] == DBNull.Value ? DateTime.MaxValue : row.DATEEND;
          if (rowInn == text && dateEnd < PayGUI.PayTools.Params.Params.Param.CalcPeriod)
            PayGUI.PayEnv.Env.Instance().Unit.AddLicShet(dt, row, row.CODE, (short)2);
        }
        if (dt.Rows.Count > 0)
        {
          // Answering No returns at once. NUM is then not set from the text, and FillRNStrax does
          // not run.
          if (MsgBox.Show("Знайдено робітника з ІПН " + text + ", що працював у минулих періодах.\nЧи бажаєте Ви використати дані особової картки та табельні номери цього робітника?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            return;
          List<int> tnList = new List<int>();
          foreach (LICSCHETRow row in dt.Rows)
          {
            if (row[tabLS.TNColumn.ColumnName] != DBNull.Value)
              tnList.Add(row.TN);
          }
          // The user picks one personnel number from the matches. A result of zero or less copies
          // nothing, but FillRNStrax still runs with the typed text.
          int selectedTn = LicShetTn.Edit(tnList);
          if (selectedTn > 0)
          {
            foreach (LICSCHETRow sourceRow in dt.Rows)
            {
              if (sourceRow.TN == selectedTn)
              {
                // Copies every column except the add and end dates from the chosen earlier record.
                // If several matches share the selected number, the last one copied wins.
                foreach (DataColumn column in tabLS.Columns)
                {
                  if (column.ColumnName != tabLS.DATEADDColumn.ColumnName && column.ColumnName != tabLS.DATEENDColumn.ColumnName)
                    rowLS[column.ColumnName] = sourceRow[column.ColumnName];
                }
                // Accepts the pending changes on the whole table after the copy, so the copied
                // values no longer show as row modifications.
                rowLS.Table.AcceptChanges();
                ChangeLS(2, 0);
              }
            }
          }
        }
        else
        {
          rowLS.NUM = text;
          ChangeLS(2, 0);
        }
      }
      else
      {
        rowLS.NUM = text;
        ChangeLS(2, 0);
      }
      FillRNStrax(text);
    }

    /// <summary>
    /// Fills RNSTRAX with the ID number only when RNSTRAX is blank, and never overwrites an
    /// existing value. An empty argument falls back to the row's NUM, and if that is also empty
    /// nothing changes. UpdateMenu runs only when a value is written.
    /// </summary>
    private void FillRNStrax(string sINN)
    {
      string sInn;
      if (string.IsNullOrEmpty(sINN))
        sInn = rowLS[tabLS.NUMColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.NUM;
      else
        sInn = sINN;
      string strax = rowLS[tabLS.RNSTRAXColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.RNSTRAX;
      if (!string.IsNullOrEmpty(sInn) && string.IsNullOrEmpty(strax))
      {
        rowLS.RNSTRAX = sInn;
        UpdateMenu();
      }
    }

    private void FillRNStrax() => FillRNStrax(string.Empty);

    /// <summary>
    /// Rebuilds the dative name (NAMED) from last, first and middle name when NAMED is empty or
    /// `rewrite` is true. It passes `SEX == 1` as the flag for GetDeclination. Missing name parts
    /// become empty strings. The parameter shadows the `rowLS` field, so the row that is passed in
    /// is the one changed, and the `uteNameD` editor is updated to match.
    /// </summary>
    private void FillNameDR(LICSCHETRow rowLS, bool rewrite)
    {
      string sName = rowLS[tabLS.FIRSTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.FIRSTNAME;
      string sOtch = rowLS[tabLS.MIDDLENAMEColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.MIDDLENAME;
      string sFam = rowLS[tabLS.LASTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.LASTNAME;
      if ((rowLS[tabLS.NAMEDColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.NAMED) == string.Empty | rewrite)
      {
        rowLS.NAMED = LSEdit.GetDeclination(sFam, sName, sOtch, rowLS.SEX == 1);
        uteNameD.Text = rowLS.NAMED;
        ChangeLS(2, 0);
      }
    }

    /// <summary>
    /// The "show" button sets NAMER to "last first middle" joined by single spaces, even when a
    /// part is empty. For example, "Shevchenko Taras" with no middle name gives "Shevchenko Taras "
    /// with a trailing space. Any other button clears NAMER, but only when it holds text, so an
    /// already empty field does not mark the row as changed.
    /// </summary>
    private void uteNameR_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      if (e.Button.Key == "show")
      {
        string firstName = rowLS[tabLS.FIRSTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.FIRSTNAME;
        string middleName = rowLS[tabLS.MIDDLENAMEColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.MIDDLENAME;
        string lastName = rowLS[tabLS.LASTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.LASTNAME;
        rowLS[tabLS.NAMERColumn.ColumnName] = lastName + " " + firstName + " " + middleName;
        ChangeLS(2, 0);
      }
      else if (!string.IsNullOrEmpty(rowLS[tabLS.NAMERColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.NAMER))
      {
        rowLS[tabLS.NAMERColumn.ColumnName] = string.Empty;
        ChangeLS(2, 0);
      }
    }

    /// <summary>
    /// The same pattern for the dative name. "show" fills NAMED through GetDeclination, and any
    /// other button clears it only if it is not empty.
    /// </summary>
    private void uteNameD_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      if (e.Button.Key == "show")
      {
        string sName = rowLS[tabLS.FIRSTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.FIRSTNAME;
        string sOtch = rowLS[tabLS.MIDDLENAMEColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.MIDDLENAME;
        string sFam = rowLS[tabLS.LASTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.LASTNAME;
        rowLS[tabLS.NAMEDColumn.ColumnName] = LSEdit.GetDeclination(sFam, sName, sOtch, rowLS.SEX == 1);
        ChangeLS(2, 0);
      }
      else
      {
        if (string.IsNullOrEmpty(rowLS[tabLS.NAMEDColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.NAMED))
          return;
        rowLS[tabLS.NAMEDColumn.ColumnName] = string.Empty;
        ChangeLS(2, 0);
      }
    }

    /// <summary>
    /// Overload for reference books that have no sum column; it passes an empty `col_sum`, so no
    /// sum is written.
    /// </summary>
    private int SetSprValue(
      EditorButtonEventArgs e,
      int sprID,
      string col,
      string col_num,
      string col_name)
    {
      return SetSprValue(e, sprID, col, col_num, col_name, string.Empty);
    }

    /// <summary>
    /// Lets the user pick or clear a reference-book value for the current row. It returns 1 when a
    /// record was chosen, 2 when the fields were cleared by a non-"show" button, and 0 when the
    /// picker returned no usable record.
    /// </summary>
    private int SetSprValue(
      EditorButtonEventArgs e,
      int sprID,
      string col,
      string col_num,
      string col_name,
      string col_sum)
    {
      int result = 0;
      if (e.Button.Key == "show")
      {
        long nVal = 0;
        // The current code seeds the picker. A null cell starts it at 0, and `int.Parse` throws if
        // the cell text is not an integer.
        if (rowLS[col] != DBNull.Value)
          nVal = int.Parse(rowLS[col].ToString());
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        // Reference books with an ID of 400 or more open through HandBookEdit; lower IDs open
        // through FormZvitSpr.
        Dictionary<string, object> record = sprID >= 400 ? HandBookEdit.GetRecord(sprID, nVal) : FormZvitSpr.GetRecord(sprID, nVal);
        // A usable choice must hold more than one entry. CODE, NUM and NAME are then read without
        // checking that each key exists.
        if (record.Count > 1)
        {
          rowLS[col] = (object) int.Parse(record["CODE"].ToString());
          // The NUM value is stored as a string or an int to match the target column's type.
          if (rowLS.Table.Columns[col_num].DataType == typeof (string))
            rowLS[col_num] = (object) record["NUM"].ToString();
          else
            rowLS[col_num] = (object) int.Parse(record["NUM"].ToString());
          rowLS[col_name] = (object) record["NAME"].ToString();
          if (!string.IsNullOrEmpty(col_sum) && record.ContainsKey("RSUM"))
            rowLS[col_sum] = (object) record["RSUM"].ToString();
          ChangeLS(2, 0);
          result = 1;
        }
      }
      else
      {
        // Clearing sets the code column to 0 rather than null, while the number, name and optional
        // sum columns become DBNull.
        rowLS[col] = (object) 0;
        rowLS[col_num] = DBNull.Value;
        rowLS[col_name] = DBNull.Value;
        if (!string.IsNullOrEmpty(col_sum))
          rowLS[col_sum] = DBNull.Value;
        ChangeLS(2, 0);
        result = 2;
      }
      return result;
    }

    /// <summary>
    /// Writes the derived fields before saving. NAME is set to "last first [middle]" only when both
    /// last and first name are present. For example, last "Ivanenko", first "Olena" and an empty
    /// middle name give "Ivanenko Olena". A SEX of 0 or 1 maps to the matching resource label, and
    /// anything else, including null, clears SEXNAME.
    /// </summary>
    private void CompleteData()
    {
      string fullName = string.Empty;
      string firstName = rowLS[tabLS.FIRSTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.FIRSTNAME;
      string lastName = rowLS[tabLS.LASTNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.LASTNAME;
      string middleName = rowLS[tabLS.MIDDLENAMEColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.MIDDLENAME;
      if (!string.IsNullOrEmpty(lastName) && !string.IsNullOrEmpty(firstName))
      {
        if (!string.IsNullOrEmpty(middleName))
          fullName = lastName + " " + firstName + " " + middleName;
        else
          fullName = lastName + " " + firstName;
      }
      // NAME is written when it is null or differs from the built name. When one of the two
      // required parts is missing, an existing NAME is left alone.
      if (!string.IsNullOrEmpty(fullName) && (rowLS[tabLS.NAMEColumn.ColumnName] == DBNull.Value || rowLS[tabLS.NAMEColumn.ColumnName] != DBNull.Value && rowLS.NAME != fullName))
        rowLS[tabLS.NAMEColumn.ColumnName] = fullName;
      int sex = rowLS[tabLS.SEXColumn.ColumnName] == DBNull.Value ? -1 : rowLS.SEX;
      if (sex == 0)
        rowLS[tabLS.SEXNAMEColumn.ColumnName] = ResourceLS.SexMen;
      else if (sex == 1)
        rowLS[tabLS.SEXNAMEColumn.ColumnName] = ResourceLS.SexWomen;
      else
        rowLS[tabLS.SEXNAMEColumn.ColumnName] = DBNull.Value;
    }

    /// <summary>
    /// Validates the form before saving, showing a message box and returning false at the first
    /// failed stage. A missing personnel number is reported alone. Other missing required fields
    /// are gathered and shown in one message. After that come the duplicate personnel number, date,
    /// name-character, ID-format and special-experience checks, and finally the check-digit,
    /// birth-date and sex checks for 10-digit numbers.
    /// </summary>
    private bool CheckData()
    {
      DateTime dateTime;
      // Multipliers for the first nine digits of a 10-digit ID number in the check-digit sum
      // below.
      byte[] weights = new byte[9]{(byte) 10, (byte) 5, (byte) 7, (byte) 9, (byte) 4, (byte) 6, (byte) 10, (byte) 5, (byte) 7};
      int sum = 0;
      List<string> stringList = new List<string>();
      string text = uteINN.Text;
      string message = "";
      long code = rowLS.CODE;
      if (string.IsNullOrEmpty(uteTn.Text))
      {
        MsgBox.Show("Поле \"Табельний номер\" обов'язкове для заповнення!", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return false;
      }
      if (string.IsNullOrEmpty(text))
        stringList.Add("Поле \"Ідентифікаційний номер\" обов'язкове для заповнення!\n");
      if (string.IsNullOrEmpty(utxtLName.Text))
        stringList.Add("Поле \"Прізвище\" обов'язкове для заповнення!\n");
      if (string.IsNullOrEmpty(utxtFName.Text))
        stringList.Add("Поле \"Ім'я\" обов'язкове для заповнення!\n");
      // `..` is the text an empty start-date editor shows, so it counts as missing.
      if (DT_BEG.Text == "..")
        stringList.Add("Поле \"Дата прийняття\" обов'язкове для заповнення!\n");
      if (string.IsNullOrEmpty(uteSpSost.Text))
        stringList.Add("Поле \"Обліковий склад\" обов'язкове для заповнення!\n");
      if (string.IsNullOrEmpty(uteGraphic.Text))
        stringList.Add("Поле \"Графік роботи\" обов'язкове для заповнення!\n");
      if (string.IsNullOrEmpty(uteSysPayment.Text))
        stringList.Add("Поле \"Система оплати\" обов'язкове для заповнення!\n");
      // For the "ЦПХ" payment system the salary or rate only has to be present. For every other
      // system it must also be nonzero.
      if (uteSysPayment.Text == "ЦПХ")
      {
        if (string.IsNullOrEmpty(uteSalary.Text))
          stringList.Add("Поле \"Оклад\\тариф\" обов'язкове для заповнення!\n");
      }
      else if (string.IsNullOrEmpty(uteSalary.Text) || Convert.ToDouble(uteSalary.Text) == 0.0)
        stringList.Add("Поле \"Оклад\\тариф\" обов'язкове для заповнення!\n");
      if (stringList.Count != 0)
      {
        foreach (string error in stringList)
          message += error;
        MsgBox.Show(message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return false;
      }
      // Only the personnel number is checked for duplicates. The current record's CODE is passed
      // along with it.
      if (Env.Instance().Unit.IsTnDuplicate(rowLS.TN, code))
      {
        MsgBox.Show("Працівник з табельним номером " + rowLS.TN.ToString() + " вже існує!", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return false;
      }
      // Birth date must not be after the start date. This check runs without testing DT_BEG for
      // DBNull.
      if (umeBirthdate.Value != DBNull.Value && Convert.ToDateTime(umeBirthdate.Value) > Convert.ToDateTime(DT_BEG.Value))
      {
        MsgBox.Show("Дата народження не може бути більше дати прийняття", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return false;
      }
      if (umeBirthdate.Value != DBNull.Value && Convert.ToDateTime(umeBirthdate.Value) < new DateTime(1900, 1, 1))
      {
        MsgBox.Show("Дата народження не може бути меншою дати '01.01.1900'!", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        umeBirthdate.Focus();
        return false;
      }
      if (DT_BEG.Value != DBNull.Value && Convert.ToDateTime(DT_BEG.Value) < new DateTime(1900, 1, 1))
      {
        MsgBox.Show("Дата прийняття на роботу не може бути меншою дати '01.01.1900'!", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        DT_BEG.Focus();
        return false;
      }
      if (DT_BEG.Value != DBNull.Value && DT_END.Value != DBNull.Value && Convert.ToDateTime(DT_BEG.Value) > Convert.ToDateTime(DT_END.Value))
      {
        MsgBox.Show("Дата прийняття на роботу не може бути більше дати звільнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        DT_BEG.Focus();
        return false;
      }
      if (umeWhenGive.Value != DBNull.Value && Convert.ToDateTime(umeWhenGive.Value) > DateTime.Now)
      {
        MsgBox.Show("Дата видачі документа не може бути більше поточної дати", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        umeWhenGive.Focus();
        return false;
      }
      System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
      stringBuilder.Append(utxtLName.Text);
      stringBuilder.Append(" ");
      stringBuilder.Append(utxtFName.Text);
      stringBuilder.Append(" ");
      stringBuilder.Append(utxtMName.Text);
      string fio = stringBuilder.ToString();
      stringBuilder.Length = 0;
      // Each character of the joined "last first middle" string must fall in one of the two
      // code-point ranges (each minus four excluded codes) or match one of the single characters
      // listed: space, several specific letters, apostrophe variants and hyphen. The first other
      // character stops the save.
      for (int index = 0; index < fio.Length; ++index)
      {
        if (fio[index] < '\u0430' || fio[index] > '\u044F' || fio[index] == '\u044B' || fio[index] == '\u044D' || fio[index] == '\u044A' || fio[index] == '\u0451')
        {
          if (fio[index] < '\u0410' || fio[index] > '\u042F' || fio[index] == '\u042B' || fio[index] == '\u042D' || fio[index] == '\u042A' || fio[index] == '\u0401')
          {
            if (fio[index] != ' ' && fio[index] != '\u0406' && fio[index] != '\u0456' && fio[index] != '\u0407' && fio[index] != '\u0457' && fio[index] != '\u0404' && fio[index] != '\u0454' && fio[index] != '\u0490' && fio[index] != '\u0491' && fio[index] != '\'' && fio[index] != '`' && fio[index] != '‘' && fio[index] != '-')
            {
              MsgBox.Show("В П.І.Б. \"" + fio + "\" допустимі лише українські літери!", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return false;
            }
          }
        }
      }
      // The ID number must match one of five patterns: 10 digits, 9 digits, three letters and six
      // digits, two letters and six digits, or `F` followed by nine letters or digits.
      if (!System.Text.RegularExpressions.Regex.IsMatch(text, "^[0-9]{10}$") && !System.Text.RegularExpressions.Regex.IsMatch(text, "^[0-9]{9}$") && !System.Text.RegularExpressions.Regex.IsMatch(text, "^[а-яА-ЯІіЇїЄє]{3}[0-9]{6}$") && !System.Text.RegularExpressions.Regex.IsMatch(text, "^[а-яА-яІіЇїЄє]{2}[0-9]{6}$") && !System.Text.RegularExpressions.Regex.IsMatch(text, "^F[а-яА-ЯІіЇїЄєa-zA-Z0-9]{9}$"))
      {
        MsgBox.Show("В ідентифікаційному номері введено неправильний формат.\nДопустимий формат :\n- NNXXXXXX - серія та номер паспорта;\n- XXXXXXXXX - ідентифікатор ID-паспорта;\n-  ХХХХХХХХХХ - десяти-розрядний номер;\n- NNNХХХХХХ - три літери, шість цифр згідно серії та номеру свідоцтва про загальнообов'язкове державне соціальне страхування;\n- FNNNNNNNNN - де F- латинська літера(константа), а NNNNNNNNN - довільний набір латинських та українських літер, а також цифр.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return false;
      }
      // Every special-experience grid row must have its code and start date filled. The first
      // incomplete row stops the save.
      foreach (UltraGridRow row in ugExp.Rows)
      {
        if (CheckDuplicate(row.ListObject as DataRowView))
          return false;
      }
      // The deeper checks apply only to 10-digit numbers, and each one asks whether to correct the
      // value. Answering No returns true, which lets the save go ahead and skips every check that
      // follows.
      if (text.Trim().Length == 10 && System.Text.RegularExpressions.Regex.IsMatch(text, "^[0-9]{10}$"))
      {
        for (int index = 0; index < text.Length - 1; ++index)
        {
          int digit = 0;
          int.TryParse(text.Substring(index, 1), out digit);
          sum += digit * (int) weights[index];
        }
        // The expected check digit is the weighted sum mod 11, then mod 10. For example, a sum of
        // 120 gives 120 % 11 = 10, and 10 % 10 = 0, so the tenth digit must be 0.
        int control = sum % 11 % 10;
        int lastDigit = 0;
        int.TryParse(text.Substring(9, 1), out lastDigit);
        if (control != lastDigit)
        {
          if (MsgBox.Show("Контрольний розряд неправильний:\nПовинен бути " + control.ToString() + "\nВведений " + text.Substring(9, 1) + ".\n\nIдентифiкацiйний номер неправильний!" + Environment.NewLine + Environment.NewLine + "Бажаєте виправити?", Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
            return true;
          return false;
        }
        if (rowLS[tabLS.BIRTHDATEColumn.ColumnName] != null && rowLS[tabLS.BIRTHDATEColumn.ColumnName] != DBNull.Value)
        {
          dateTime = rowLS.BIRTHDATE;
          int birthDays = 0;
          // The first five digits must equal the number of days from 1900-01-01 to the day after
          // the stored birth date. For example, a birth date of 1900-01-31 gives (1900-02-01 −
          // 1900-01-01) = 31, so the prefix must be 00031. The "should be" date in the message
          // reverses this as base + (prefix − 1) days.
          int.TryParse(text.Substring(0, 5), out birthDays);
          DateTime baseDate = new DateTime(1900, 1, 1);
          int days = (dateTime.Date.AddDays(1.0) - baseDate).Days;
          if (birthDays != days)
          {
            string[] parts = new string[5];
            parts[0] = "Дата народження, введена в особовому рахунку, не вiдповiдає\niдентифiкацiйному номеру!\n\nВведена          : ";
            parts[1] = dateTime.ToShortDateString();
            parts[2] = "\nПовинна бути : ";
            parts[3] = baseDate.AddDays((double) (birthDays - 1)).ToShortDateString();
            parts[4] = "\n";
            if (MsgBox.Show(string.Concat(parts) + Environment.NewLine + Environment.NewLine + "Бажаєте виправити?", Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
              return true;
            return false;
          }
        }
        // The ninth digit's parity is compared with the sex selector. Index 0 with an even digit,
        // or index 1 with an odd digit, triggers the mismatch prompt, which names the sex the
        // digit implies.
        int sexDigit = Convert.ToInt32(text.Substring(8, 1));
        if (uceSex.SelectedIndex == 0 && sexDigit % 2 == 0)
        {
          if (MsgBox.Show("Стать, введена в особовому рахунку, не вiдповiдає \niдентифiкацiйному номеру!\n\nВведена        : Чоловiча\nПовинна бути : Жiноча\n" + Environment.NewLine + Environment.NewLine + "Бажаєте виправити?", Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
            return true;
          return false;
        }
        else if (uceSex.SelectedIndex == 1 && sexDigit % 2 == 1)
        {
          if (MsgBox.Show("Стать, введена в особовому рахунку, не вiдповiдає \niдентифiкацiйному номеру!\n\nВведена        : Жiноча\nПовинна бути : Чоловiча\n" + Environment.NewLine + Environment.NewLine + "Бажаєте виправити?", Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
            return true;
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Returns true, after showing a message, when a special-experience row lacks PFUEXPCODE or
    /// DATEBEG. A null row view returns false, so that grid row passes.
    /// </summary>
    private bool CheckDuplicate(DataRowView drv)
    {
      if (drv != null && (drv["PFUEXPCODE"] == DBNull.Value || drv["DATEBEG"] == DBNull.Value))
      {
        MsgBox.Show("Заповніть Код та дату початку дій спецстажу", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Chooses the label for the salary field: the tariff label for the CPH salary, rate,
    /// student-rate and technical-vacancy payment systems, and the salary label for any other.
    /// </summary>
    private string GetSysPayName(int cdvo)
    {
      IPayEnvr provider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IPayEnvr)) as IPayEnvr;
      VO_NUM sysPay = provider.GetSysPay(Globals.CurrentFirm, cdvo);
      return sysPay == VO_NUM.SalaryCPH || sysPay == VO_NUM.StavkaT || (sysPay == VO_NUM.StudStavkaT || sysPay == VO_NUM.TECH_VAKANTION) ? "Тариф :" : "Оклад :";
    }

    /// <summary>
    /// A null row leaves the caption unchanged. For a single document the caption is the resource
    /// prefix, the personnel number and the short name, with a suffix: view status takes precedence
    /// over the "new" suffix for ISCHANGE 1. Otherwise the caption gets the folder suffix.
    /// </summary>
    private void SetCaption(LICSCHETRow row, bool onedoc)
    {
      if (row is null)
        return;
      if (onedoc)
      {
        string shortName = Env.Instance().Utils.GetShortName(row);
        short isChange = row["ISCHANGE"] == DBNull.Value ? (short) 0 : row.ISCHANGE;
        if (_Status == DOC_STATUS.VIEW)
          shortName += "(Перегляд)";
        else if (isChange == (short) 1)
          shortName += "(Новий)";
        // A person entered outside the payroll (the new organisation's head) has no personnel number.
        _Caption = ResourceLS.NameLSShort + " Тн " + (row["TN"] == DBNull.Value ? string.Empty : row.TN.ToString()) + " " + shortName;
      }
      else
        _Caption = ResourceLS.NameLSShort + " (тека)";
      // The main window re-reads `_Caption`, so the new text appears only after this call.
      _MainWindow.ReloadCurrentCaption();
    }
  }
}
