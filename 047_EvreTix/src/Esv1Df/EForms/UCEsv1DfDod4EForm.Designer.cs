using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using ZvitClientInterface;

namespace EvreTix.Esv1Df.EForms
{
	/// <summary>
	/// The e-form's layout, the designer piece the first commit lacks (InitializeComponent over the fields its .cs
	/// declares), laid out plainly: the header (month of the quarter, number of the corrective document), the two
	/// tabs of the tables (sections I-II with the main table, key "r1_2"; section III with the second table, key
	/// "r3"), and the footer with the counts, the totals of part II (rows 1-8 of the columns TA3, TA31, TA4, TA41, TA5,
	/// TA51, named by their numbers), the signs PSH/PS and the three editors with the book buttons (OZ, OP, OD). The
	/// handlers of the pieces are joined to the controls they are named after.
	/// </summary>
	public partial class UCEsv1DfDod4EForm
	{
		private void InitializeComponent()
		{
			components = new Container();
			mainDSBS = new BindingSource(components);

			uPHeader = new TableLayoutPanel { Dock = DockStyle.Top, Height = 30, ColumnCount = 4, RowCount = 1 };
			ultraLabel17 = new UltraLabel { Text = "Місяць кварталу:", AutoSize = true };
			edNMonthKv = new UltraMaskedEdit { InputMask = "n", Width = 40 };
			ultraLabel18 = new UltraLabel { Text = "Номер коригуючого документа:", AutoSize = true };
			edPNum = new UltraMaskedEdit { InputMask = "nnnnnnnnn", Width = 90 };
			uPHeader.Controls.AddRange(new Control[] { ultraLabel17, edNMonthKv, ultraLabel18, edPNum });
			edNMonthKv.MaskValidationError += edNMonthKv_MaskValidationError;

			uGridDocTable = new InputGrid { Dock = DockStyle.Fill };
			uGridDocTable.AfterCellUpdate += uGridDocTable_AfterCellUpdate;
			uGridDocTable.AfterEnterEditMode += uGridDocTable_AfterEnterEditMode;
			uGridDocTable.AfterRowActivate += uGridDocTable_AfterRowActivate;
			uGridDocTable.CellChange += uGridDocTable_CellChange;
			uGridDocTable.CellDataError += uGridDocTable_CellDataError;
			uGridDocTable.KeyDown += uGridDocTable_KeyDown;
			uGridDocTable.BeforeEnterEditMode += UGridDocTable_BeforeEnterEditMode;
			uGridDocTable.BeforeCellUpdate += UGridDocTable_BeforeCellUpdate;
			uGridDocTable2 = new InputGrid { Dock = DockStyle.Fill };
			uGridDocTable2.AfterEnterEditMode += uGridDocTable2_AfterEnterEditMode;
			uGridDocTable2.AfterRowActivate += uGridDocTable2_AfterRowActivate;

			tcView = new UltraTabControl { Dock = DockStyle.Fill };
			ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
			ultraTabPageControl1 = new UltraTabPageControl();
			ultraTabPageControl1.Controls.Add(uGridDocTable);
			ultraTabPageControl2 = new UltraTabPageControl();
			ultraTabPageControl2.Controls.Add(uGridDocTable2);
			tcView.Controls.Add(ultraTabSharedControlsPage1);
			tcView.Controls.Add(ultraTabPageControl1);
			tcView.Controls.Add(ultraTabPageControl2);
			tcView.Tabs.Add(new UltraTab("r1_2", "Розділи I-II") { TabPage = ultraTabPageControl1 });
			tcView.Tabs.Add(new UltraTab("r3", "Розділ III") { TabPage = ultraTabPageControl2 });

			uPBody = new UltraPanel { Dock = DockStyle.Fill };
			uPBody.ClientArea.Controls.Add(tcView);

			groupBox2 = new GroupBox { Text = "Кількість", Dock = DockStyle.Left, Width = 220 };
			ultraLabel4 = new UltraLabel { Text = "Аркушів:", Left = 8, Top = 22, AutoSize = true };
			uTextEditorPageNum = new UltraTextEditor { Left = 130, Top = 18, Width = 80 };
			ultraLabel5 = new UltraLabel { Text = "Фізичних осіб:", Left = 8, Top = 50, AutoSize = true };
			uTextEditorFizNum = new UltraTextEditor { Left = 130, Top = 46, Width = 80 };
			ultraLabel6 = new UltraLabel { Text = "Рядків:", Left = 8, Top = 78, AutoSize = true };
			uTextEditorRowCount = new UltraTextEditor { Left = 130, Top = 74, Width = 80 };
			groupBox2.Controls.AddRange(new Control[] { ultraLabel4, uTextEditorPageNum, ultraLabel5, uTextEditorFizNum, ultraLabel6, uTextEditorRowCount });

			gbPartII = new GroupBox { Text = "Частина II", Dock = DockStyle.Fill };
			tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 7, RowCount = 9 };
			tableLayoutPanel2 = new TableLayoutPanel { Dock = DockStyle.Bottom, Height = 60, ColumnCount = 4, RowCount = 2 };
			gbPartII.Controls.Add(tableLayoutPanel1);
			gbPartII.Controls.Add(tableLayoutPanel2);
			// The column headers (the number a field's name carries) and the row numbers.
			UltraLabel[] headers = { ultraLabel3 = new UltraLabel(), ultraLabel7 = new UltraLabel(), ultraLabel8 = new UltraLabel(),
				ultraLabel9 = new UltraLabel(), ultraLabel10 = new UltraLabel(), ultraLabel11 = new UltraLabel() };
			string[] columns = { "3", "3.1", "4", "4.1", "5", "5.1" };
			for (int c = 0; c < headers.Length; c++)
			{
				headers[c].Text = columns[c];
				tableLayoutPanel1.Controls.Add(headers[c], c + 1, 0);
			}
			UltraLabel[] rows = { ultraLabel12 = new UltraLabel(), ultraLabel13 = new UltraLabel(), ultraLabel14 = new UltraLabel(),
				ultraLabel16 = new UltraLabel(), ultraLabel20 = new UltraLabel(), ultraLabel21 = new UltraLabel(),
				ultraLabel15 = new UltraLabel(), ultraLabel19 = new UltraLabel() };
			for (int r = 0; r < rows.Length; r++)
			{
				rows[r].Text = (r + 1).ToString();
				tableLayoutPanel1.Controls.Add(rows[r], 0, r + 1);
			}
			UltraMaskedEdit[,] totals =
			{
				{ null, umeTA31_1 = Sum(), umeTA4_1 = Sum(), umeTA41_1 = Sum(), umeTA5_1 = Sum(), umeTA51_1 = Sum() },
				{ null, umeTA31_2 = Sum(), umeTA4_2 = Sum(), umeTA41_2 = Sum(), umeTA5_2 = Sum(), umeTA51_2 = Sum() },
				{ umeTA3_3 = Sum(), umeTA31_3 = Sum(), umeTA4_3 = Sum(), umeTA41_3 = Sum(), umeTA5_3 = Sum(), umeTA51_3 = Sum() },
				{ umeTA3_4 = Sum(), umeTA31_4 = Sum(), umeTA4_4 = Sum(), umeTA41_4 = Sum(), umeTA5_4 = Sum(), umeTA51_4 = Sum() },
				{ umeTA3_5 = Sum(), umeTA31_5 = Sum(), umeTA4_5 = Sum(), umeTA41_5 = Sum(), umeTA5_5 = Sum(), umeTA51_5 = Sum() },
				{ umeTA3_6 = Sum(), umeTA31_6 = Sum(), umeTA4_6 = Sum(), umeTA41_6 = Sum(), umeTA5_6 = Sum(), umeTA51_6 = Sum() },
				{ umeTA3_7 = Sum(), umeTA31_7 = Sum(), umeTA4_7 = Sum(), umeTA41_7 = Sum(), umeTA5_7 = Sum(), umeTA51_7 = Sum() },
				{ umeTA3_8 = Sum(), umeTA31_8 = Sum(), umeTA4_8 = Sum(), umeTA41_8 = Sum(), umeTA5_8 = Sum(), umeTA51_8 = Sum() },
			};
			for (int r = 0; r < totals.GetLength(0); r++)
				for (int c = 0; c < totals.GetLength(1); c++)
					if (totals[r, c] != null)
						tableLayoutPanel1.Controls.Add(totals[r, c], c + 1, r + 1);

			// The signs of the form and the three codes chosen from their books.
			ultraLabel1 = new UltraLabel { Text = "ПСН введ.:", AutoSize = true };
			edPSH = new UltraTextEditor { Width = 60 };
			ultraLabel2 = new UltraLabel { Text = "ПСН розр.:", AutoSize = true };
			edPS = new UltraTextEditor { Width = 60 };
			tableLayoutPanel2.Controls.AddRange(new Control[] { ultraLabel1, edPSH, ultraLabel2, edPS });
			ultraLabel22 = new UltraLabel { Text = "ОЗ:", AutoSize = true };
			uTextEditorOZ = BookEditor();
			uTextEditorOZ.EditorButtonClick += uTextEditorOZ_EditorButtonClick;
			ultraLabel23 = new UltraLabel { Text = "ОП:", AutoSize = true };
			uTextEditorOP = BookEditor();
			uTextEditorOP.EditorButtonClick += uTextEditorOP_EditorButtonClick;
			ultraLabel27 = new UltraLabel { Text = "ОД:", AutoSize = true };
			uTextEditorOD = BookEditor();
			uTextEditorOD.EditorButtonClick += uTextEditorOD_EditorButtonClick;
			tableLayoutPanel2.Controls.AddRange(new Control[] { ultraLabel22, uTextEditorOZ, ultraLabel23, uTextEditorOP, ultraLabel27, uTextEditorOD });
			ultraLabel30 = new UltraLabel();
			ultraLabel31 = new UltraLabel();
			ultraLabel32 = new UltraLabel();
			ultraLabel33 = new UltraLabel();

			ultraPanel1 = new UltraPanel { Dock = DockStyle.Fill };
			ultraPanel1.ClientArea.Controls.Add(gbPartII);
			ultraPanel1.ClientArea.Controls.Add(groupBox2);
			uPFooter = new UltraPanel { Dock = DockStyle.Bottom, Height = 300 };
			uPFooter.ClientArea.Controls.Add(ultraPanel1);
			r2Splitter = new Splitter { Dock = DockStyle.Bottom };

			SuspendLayout();
			Controls.Add(uPBody);
			Controls.Add(r2Splitter);
			Controls.Add(uPFooter);
			Controls.Add(uPHeader);
			Name = "UCEsv1DfDod4EForm";
			Load += UCEForm1DFDocEdit_Load;
			ResumeLayout(false);
		}

		/// <summary>A total of part II: a number with two decimals.</summary>
		private static UltraMaskedEdit Sum()
		{
			return new UltraMaskedEdit { InputMask = "-nnnnnnnnnnnn.nn", Width = 110 };
		}

		/// <summary>A code taken from a book by the editor's button.</summary>
		private static UltraTextEditor BookEditor()
		{
			UltraTextEditor editor = new UltraTextEditor { Width = 80 };
			editor.ButtonsRight.Add(new EditorButton("show"));
			return editor;
		}
	}
}
