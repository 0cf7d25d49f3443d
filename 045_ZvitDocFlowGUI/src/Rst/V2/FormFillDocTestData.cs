using System;
using System.Globalization;
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;

namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// The registers' "fill with test data" (fill_doc_test_data): asks the values (a text, a number, a date, whether
    /// only the empty fields are filled), then writes them into the document's main fields by each field's type; the
    /// computed fields and the tables stay as they are.
    /// </summary>
    public class FormFillDocTestData : Form
    {
        /// <summary>The values asked.</summary>
        public class FillDocTestParams
        {
            public string Text = "Тест";
            public double Number = 1;
            public DateTime Date = DateTime.Today;
            public bool OnlyEmpty = true;
        }

        private readonly TextBox _Text = new TextBox { Left = 140, Top = 12, Width = 200, Text = "Тест" };
        private readonly NumericUpDown _Number = new NumericUpDown { Left = 140, Top = 40, Width = 200, DecimalPlaces = 2, Minimum = -1000000000, Maximum = 1000000000, Value = 1 };
        private readonly DateTimePicker _Date = new DateTimePicker { Left = 140, Top = 68, Width = 200, Format = DateTimePickerFormat.Short };
        private readonly CheckBox _OnlyEmpty = new CheckBox { Left = 12, Top = 96, Width = 328, Text = "Заповнювати лише порожні поля", Checked = true };

        public FormFillDocTestData()
        {
            Text = "Заповнення документа тестовими даними";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(352, 160);
            Controls.Add(new Label { Left = 12, Top = 15, Width = 120, Text = "Текст" });
            Controls.Add(new Label { Left = 12, Top = 43, Width = 120, Text = "Число" });
            Controls.Add(new Label { Left = 12, Top = 71, Width = 120, Text = "Дата" });
            Controls.Add(_Text);
            Controls.Add(_Number);
            Controls.Add(_Date);
            Controls.Add(_OnlyEmpty);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 184, Top = 126, Width = 75 };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 265, Top = 126, Width = 75 };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Asks the values; false when the user cancels (then prm is null).</summary>
        public static bool OpenFormInputTestData(out FillDocTestParams prm)
        {
            prm = null;
            using (FormFillDocTestData form = new FormFillDocTestData())
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                prm = new FillDocTestParams
                {
                    Text = form._Text.Text,
                    Number = (double)form._Number.Value,
                    Date = form._Date.Value.Date,
                    OnlyEmpty = form._OnlyEmpty.Checked
                };
                return true;
            }
        }

        /// <summary>
        /// Writes the test values into the document's main fields: a text field the text, a number field the number,
        /// a date (date-time) field the date, a yes/no field 1; reference books, tables and computed fields are left.
        /// </summary>
        public static void FillDocTestValues(VisualDocument doc, FillDocTestParams prm)
        {
            if (doc == null || prm == null || doc.Properties == null)
                return;
            foreach (PropertyInfo pr in doc.Properties)
            {
                if (pr == null || string.IsNullOrEmpty(pr.Name) || !string.IsNullOrEmpty(pr.Evaluation))
                    continue;
                string value;
                switch (pr.Type)
                {
                    case TypeProperty.typeText:
                        value = pr.MaxLength > 0 && prm.Text.Length > pr.MaxLength ? prm.Text.Substring(0, pr.MaxLength) : prm.Text;
                        break;
                    case TypeProperty.typeLong:
                        value = ((long)prm.Number).ToString(CultureInfo.InvariantCulture);
                        break;
                    case TypeProperty.typeFloat:
                        value = prm.Number.ToString(CultureInfo.InvariantCulture);
                        break;
                    case TypeProperty.typeDate:
                    case TypeProperty.typeDateTime:
                        value = prm.Date.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
                        break;
                    case TypeProperty.typeBool:
                        value = "1";
                        break;
                    default:
                        continue;
                }
                if (prm.OnlyEmpty && !string.IsNullOrEmpty(doc.GetField(pr.Name, false)))
                    continue;
                doc.SetField(pr.Name, value);
            }
        }
    }
}
