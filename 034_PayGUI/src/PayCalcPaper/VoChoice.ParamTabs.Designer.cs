namespace PayGUI.PayCalcPaper
{
    public partial class VoChoice
    {
        #region Component part 3

        private void InitializeComponentPart3()
        {
            #region Vars

            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton13 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton14 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton15 = new Infragistics.Win.UltraWinEditors.EditorButton("show");

            #endregion

            editorButton1.Text = "X";
            this.nudPerc12.ButtonsRight.Add(editorButton1);

            nudPerc12.Location = new System.Drawing.Point(133, 137);
            nudPerc12.MaxValue = 1000;
            nudPerc12.MinValue = 0;
            nudPerc12.Name = "nudPerc12";

            nudPerc12.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            nudPerc12.PromptChar = ' ';

            nudPerc12.Size = new System.Drawing.Size(94, 21);
            nudPerc12.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudPerc12.SpinIncrement = 1;

            nudPerc12.TabIndex = 1;

            ultraTabPageControl14.Controls.Add(p13);

            ultraTabPageControl14.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl14.Name = "ultraTabPageControl14";
            ultraTabPageControl14.Size = new System.Drawing.Size(393, 186);

            p13.Controls.Add(nudSumStart13);
            p13.Controls.Add(nudPilgaSum);
            p13.Controls.Add(nudPerc13);
            p13.Controls.Add(nudSum13);
            p13.Controls.Add(ulPerc13);
            p13.Controls.Add(ulSum13);
            p13.Controls.Add(utePilga);
            p13.Controls.Add(ulPilga);
            p13.Controls.Add(ulSumStart13);
            p13.Controls.Add(ulPilgaSum);

            p13.Dock = System.Windows.Forms.DockStyle.Fill;
            p13.Location = new System.Drawing.Point(0, 0);
            p13.Name = "p13";

            p13.Size = new System.Drawing.Size(393, 186);
            p13.TabIndex = 3;


            editorButton2.Text = "X";
            nudSumStart13.ButtonsRight.Add(editorButton2);

            nudSumStart13.Location = new System.Drawing.Point(150, 17);
            nudSumStart13.Name = "nudSumStart13";

            nudSumStart13.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            nudSumStart13.PromptChar = ' ';

            nudSumStart13.Size = new System.Drawing.Size(117, 21);
            nudSumStart13.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudSumStart13.SpinIncrement = 1;

            nudSumStart13.TabIndex = 0;


            editorButton3.Text = "X";
            nudPilgaSum.ButtonsRight.Add(editorButton3);

            nudPilgaSum.Location = new System.Drawing.Point(150, 133);
            nudPilgaSum.Name = "nudPilgaSum";

            nudPilgaSum.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            nudPilgaSum.PromptChar = ' ';

            nudPilgaSum.Size = new System.Drawing.Size(117, 21);
            nudPilgaSum.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudPilgaSum.SpinIncrement = 1;

            nudPilgaSum.TabIndex = 4;


            nudPerc13.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.EditorButton("del") { Text = "X" });

            nudPerc13.Location = new System.Drawing.Point(175, 46);
            nudPerc13.MaxValue = 1000;
            nudPerc13.MinValue = 0;
            nudPerc13.Name = "nudPerc13";

            nudPerc13.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            nudPerc13.PromptChar = ' ';

            nudPerc13.Size = new System.Drawing.Size(94, 21);
            nudPerc13.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudPerc13.SpinIncrement = 1;

            nudPerc13.TabIndex = 1;


            editorButton4.Text = "X";
            nudSum13.ButtonsRight.Add(editorButton4);

            nudSum13.Location = new System.Drawing.Point(150, 74);
            nudSum13.Name = "nudSum13";

            nudSum13.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            nudSum13.PromptChar = ' ';

            nudSum13.Size = new System.Drawing.Size(117, 21);
            nudSum13.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudSum13.SpinIncrement = 1;

            nudSum13.TabIndex = 2;


            ulPerc13.AutoSize = true;
            ulPerc13.Location = new System.Drawing.Point(6, 50);
            ulPerc13.Name = "ulPerc13";
            ulPerc13.Size = new System.Drawing.Size(53, 14);
            ulPerc13.TabIndex = 179;

            ulPerc13.Text = "Відсоток:";


            ulSum13.Location = new System.Drawing.Point(6, 78);
            ulSum13.Name = "ulSum13";
            ulSum13.Size = new System.Drawing.Size(44, 23);
            ulSum13.TabIndex = 178;

            ulSum13.Text = "Сума:";


            editorButton5.Text = "...";
            utePilga.ButtonsRight.Add(editorButton5);

            utePilga.Location = new System.Drawing.Point(150, 104);
            utePilga.Name = "utePilga";
            utePilga.ReadOnly = true;

            utePilga.Size = new System.Drawing.Size(223, 21);

            utePilga.TabIndex = 3;


            ulPilga.Location = new System.Drawing.Point(6, 98);
            ulPilga.Name = "ulPilga";
            ulPilga.Size = new System.Drawing.Size(118, 30);
            ulPilga.TabIndex = 176;

            ulPilga.Text = "Пільга по податку:";


            ulSumStart13.Location = new System.Drawing.Point(6, 21);
            ulSumStart13.Name = "ulSumStart13";
            ulSumStart13.Size = new System.Drawing.Size(118, 23);
            ulSumStart13.TabIndex = 170;

            ulSumStart13.Text = "Початкова сума:";


            ulPilgaSum.Location = new System.Drawing.Point(6, 132);
            ulPilgaSum.Name = "ulPilgaSum";
            ulPilgaSum.Size = new System.Drawing.Size(118, 30);
            ulPilgaSum.TabIndex = 168;

            ulPilgaSum.Text = "Сума наданої пільги:";


            ultraTabPageControl15.Controls.Add(p14);

            ultraTabPageControl15.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl15.Name = "ultraTabPageControl15";
            ultraTabPageControl15.Size = new System.Drawing.Size(393, 186);

            p14.Controls.Add(nudKoef14);
            p14.Controls.Add(nudHours14);
            p14.Controls.Add(nudDays14);
            p14.Controls.Add(nudSum14);
            p14.Controls.Add(ubtExecWork14);
            p14.Controls.Add(ulKoef14);
            p14.Controls.Add(ulSum14);
            p14.Controls.Add(ulHours14);
            p14.Controls.Add(ulDays14);

            p14.Dock = System.Windows.Forms.DockStyle.Fill;
            p14.Location = new System.Drawing.Point(0, 0);
            p14.Name = "p14";

            p14.Size = new System.Drawing.Size(393, 186);
            p14.TabIndex = 3;


            editorButton6.Text = "X";
            nudKoef14.ButtonsRight.Add(editorButton6);

            nudKoef14.Location = new System.Drawing.Point(161, 75);
            nudKoef14.MaxValue = 10000d;
            nudKoef14.MinValue = 0;
            nudKoef14.Name = "nudKoef14";

            nudKoef14.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            nudKoef14.PromptChar = ' ';

            nudKoef14.Size = new System.Drawing.Size(94, 21);
            nudKoef14.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudKoef14.SpinIncrement = 1;

            nudKoef14.TabIndex = 2;


            editorButton7.Text = "X";
            nudHours14.ButtonsRight.Add(editorButton7);

            nudHours14.Location = new System.Drawing.Point(161, 46);
            nudHours14.MaxValue = 100000;
            nudHours14.MinValue = 0;
            nudHours14.Name = "nudHours14";

            nudHours14.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            nudHours14.PromptChar = ' ';

            nudHours14.Size = new System.Drawing.Size(94, 21);
            nudHours14.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudHours14.SpinIncrement = 1;

            nudHours14.TabIndex = 1;


            editorButton8.Text = "X";
            nudDays14.ButtonsRight.Add(editorButton8);

            nudDays14.Location = new System.Drawing.Point(161, 17);
            nudDays14.MaxValue = 10000;
            nudDays14.MinValue = 0;
            nudDays14.Name = "nudDays14";

            nudDays14.PromptChar = ' ';

            nudDays14.Size = new System.Drawing.Size(94, 21);
            nudDays14.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudDays14.SpinIncrement = 1;

            nudDays14.TabIndex = 0;


            editorButton9.Text = "X";
            nudSum14.ButtonsRight.Add(editorButton9);

            nudSum14.Location = new System.Drawing.Point(161, 104);
            nudSum14.Name = "nudSum14";

            nudSum14.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            nudSum14.PromptChar = ' ';

            nudSum14.Size = new System.Drawing.Size(117, 21);
            nudSum14.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudSum14.SpinIncrement = 1;

            nudSum14.TabIndex = 3;


            ubtExecWork14.Location = new System.Drawing.Point(161, 152);
            ubtExecWork14.Name = "ubtExecWork14";
            ubtExecWork14.Size = new System.Drawing.Size(119, 23);
            ubtExecWork14.TabIndex = 4;

            ubtExecWork14.Text = "Виконані роботи";


            ulKoef14.Location = new System.Drawing.Point(6, 76);
            ulKoef14.Name = "ulKoef14";
            ulKoef14.Size = new System.Drawing.Size(129, 30);
            ulKoef14.TabIndex = 170;

            ulKoef14.Text = "Виправний коефіціент:";


            ulSum14.Location = new System.Drawing.Point(6, 108);
            ulSum14.Name = "ulSum14";
            ulSum14.Size = new System.Drawing.Size(44, 23);
            ulSum14.TabIndex = 168;

            ulSum14.Text = "Сума:";


            ulHours14.Location = new System.Drawing.Point(6, 50);
            ulHours14.Name = "ulHours14";
            ulHours14.Size = new System.Drawing.Size(75, 23);
            ulHours14.TabIndex = 165;

            ulHours14.Text = "Годин:";


            ulDays14.Location = new System.Drawing.Point(6, 21);
            ulDays14.Name = "ulDays14";
            ulDays14.Size = new System.Drawing.Size(75, 23);
            ulDays14.TabIndex = 0;

            ulDays14.Text = "Днів:";


            ultraTabPageControl16.Controls.Add(p15);

            ultraTabPageControl16.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl16.Name = "ultraTabPageControl16";
            ultraTabPageControl16.Size = new System.Drawing.Size(393, 186);

            p15.Controls.Add(nudPerc15);
            p15.Controls.Add(nudHours15);
            p15.Controls.Add(nudDays15);
            p15.Controls.Add(nudSum15);
            p15.Controls.Add(ulPerc15);
            p15.Controls.Add(ulSum15);
            p15.Controls.Add(ulHours15);
            p15.Controls.Add(ulDays15);
            p15.Controls.Add(uteSchetCD15);
            p15.Controls.Add(uteSchet15);
            p15.Controls.Add(ulSchet15);
            p15.Controls.Add(utePersonCD15);
            p15.Controls.Add(utePerson15);
            p15.Controls.Add(ulPerson15);

            p15.Dock = System.Windows.Forms.DockStyle.Fill;
            p15.Location = new System.Drawing.Point(0, 0);
            p15.Name = "p15";

            p15.Size = new System.Drawing.Size(393, 186);
            p15.TabIndex = 1;


            editorButton10.Text = "X";
            nudPerc15.ButtonsRight.Add(editorButton10);

            nudPerc15.Location = new System.Drawing.Point(144, 133);
            nudPerc15.MaxValue = 1000;
            nudPerc15.MinValue = 0;
            nudPerc15.Name = "nudPerc15";

            nudPerc15.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            nudPerc15.PromptChar = ' ';

            nudPerc15.Size = new System.Drawing.Size(94, 21);
            nudPerc15.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudPerc15.SpinIncrement = 1;

            nudPerc15.TabIndex = 4;


            editorButton11.Text = "X";
            nudHours15.ButtonsRight.Add(editorButton11);

            nudHours15.Location = new System.Drawing.Point(144, 104);
            nudHours15.MaxValue = 1000000d;
            nudHours15.MinValue = 0;
            nudHours15.Name = "nudHours15";

            nudHours15.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            nudHours15.PromptChar = ' ';

            nudHours15.Size = new System.Drawing.Size(94, 21);
            nudHours15.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudHours15.SpinIncrement = 1;

            nudHours15.TabIndex = 3;


            editorButton12.Text = "X";
            nudDays15.ButtonsRight.Add(editorButton12);

            nudDays15.Location = new System.Drawing.Point(143, 75);
            nudDays15.MaxValue = 10000;
            nudDays15.MinValue = 0;
            nudDays15.Name = "nudDays15";

            nudDays15.PromptChar = ' ';

            nudDays15.Size = new System.Drawing.Size(94, 21);
            nudDays15.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudDays15.SpinIncrement = 1;

            nudDays15.TabIndex = 2;


            editorButton13.Text = "X";
            nudSum15.ButtonsRight.Add(editorButton13);

            nudSum15.Location = new System.Drawing.Point(144, 161);
            nudSum15.Name = "nudSum15";

            nudSum15.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            nudSum15.PromptChar = ' ';

            nudSum15.Size = new System.Drawing.Size(117, 21);
            nudSum15.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            nudSum15.SpinIncrement = 1;

            nudSum15.TabIndex = 5;


            ulPerc15.AutoSize = true;
            ulPerc15.Location = new System.Drawing.Point(75, 137);
            ulPerc15.Name = "ulPerc15";
            ulPerc15.Size = new System.Drawing.Size(53, 14);
            ulPerc15.TabIndex = 175;

            ulPerc15.Text = "Відсоток:";


            ulSum15.Location = new System.Drawing.Point(75, 165);
            ulSum15.Name = "ulSum15";
            ulSum15.Size = new System.Drawing.Size(62, 16);
            ulSum15.TabIndex = 172;

            ulSum15.Text = "Сума:";


            ulHours15.Location = new System.Drawing.Point(75, 108);
            ulHours15.Name = "ulHours15";
            ulHours15.Size = new System.Drawing.Size(62, 23);
            ulHours15.TabIndex = 169;

            ulHours15.Text = "Годин:";


            ulDays15.Location = new System.Drawing.Point(75, 79);
            ulDays15.Name = "ulDays15";
            ulDays15.Size = new System.Drawing.Size(62, 23);
            ulDays15.TabIndex = 168;

            ulDays15.Text = "Днів:";


            uteSchetCD15.AcceptsReturn = true;

            uteSchetCD15.Location = new System.Drawing.Point(143, 46);
            uteSchetCD15.MaxLength = 100;
            uteSchetCD15.Name = "uteSchetCD15";
            uteSchetCD15.ReadOnly = true;

            uteSchetCD15.Size = new System.Drawing.Size(50, 21);

            uteSchetCD15.TabIndex = 146;


            editorButton14.Text = "...";
            uteSchet15.ButtonsRight.Add(editorButton14);

            uteSchet15.Location = new System.Drawing.Point(200, 46);
            uteSchet15.Name = "uteSchet15";
            uteSchet15.ReadOnly = true;

            uteSchet15.Size = new System.Drawing.Size(184, 21);

            uteSchet15.TabIndex = 1;


            ulSchet15.Location = new System.Drawing.Point(9, 50);
            ulSchet15.Name = "ulSchet15";
            ulSchet15.Size = new System.Drawing.Size(131, 23);
            ulSchet15.TabIndex = 144;

            ulSchet15.Text = "Нараховується на:";


            utePersonCD15.Location = new System.Drawing.Point(144, 17);
            utePersonCD15.MaxLength = 100;
            utePersonCD15.Name = "utePersonCD15";
            utePersonCD15.ReadOnly = true;

            utePersonCD15.Size = new System.Drawing.Size(50, 21);

            utePersonCD15.TabIndex = 143;


            editorButton15.Text = "...";
            utePerson15.ButtonsRight.Add(editorButton15);

            utePerson15.Location = new System.Drawing.Point(199, 17);
            utePerson15.Name = "utePerson15";
            utePerson15.ReadOnly = true;

            utePerson15.Size = new System.Drawing.Size(184, 21);

            utePerson15.TabIndex = 0;


            ulPerson15.Location = new System.Drawing.Point(9, 18);
            ulPerson15.Name = "ulPerson15";
            ulPerson15.Size = new System.Drawing.Size(131, 30);
            ulPerson15.TabIndex = 141;

            ulPerson15.Text = "Заміщуємий працівник:";


            ultraTabPageControl1.Controls.Add(upVo);
            ultraTabPageControl1.Controls.Add(splitter2);
            ultraTabPageControl1.Controls.Add(upTools);
            ultraTabPageControl1.Controls.Add(splitter1);
            ultraTabPageControl1.Controls.Add(upGroup);

            ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTabPageControl1.Size = new System.Drawing.Size(842, 358);

            upVo.ClientArea.Controls.Add(ugVo);
            upVo.ClientArea.Controls.Add(ulVo);

            upVo.Dock = System.Windows.Forms.DockStyle.Fill;
            upVo.Location = new System.Drawing.Point(179, 0);
            upVo.Name = "upVo";
            upVo.Size = new System.Drawing.Size(265, 358);
            upVo.TabIndex = 6;


            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.SystemColors.ButtonFace;

            ugVo.DisplayLayout.Appearance = appearance7;

            ugVo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ugVo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;

            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;

            ugVo.DisplayLayout.GroupByBox.Appearance = appearance8;

            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;

            ugVo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;

            ugVo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ugVo.DisplayLayout.GroupByBox.Hidden = true;

            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;

            ugVo.DisplayLayout.GroupByBox.PromptAppearance = appearance10;

            ugVo.DisplayLayout.MaxColScrollRegions = 1;
            ugVo.DisplayLayout.MaxRowScrollRegions = 1;

            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;

            ugVo.DisplayLayout.Override.ActiveCellAppearance = appearance11;

            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;

            ugVo.DisplayLayout.Override.ActiveRowAppearance = appearance12;

            ugVo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ugVo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;

            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            appearance13.BackColor = System.Drawing.SystemColors.Window;

            ugVo.DisplayLayout.Override.CardAreaAppearance = appearance13;

            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;

            ugVo.DisplayLayout.Override.CellAppearance = appearance14;

            ugVo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ugVo.DisplayLayout.Override.CellPadding = 0;

            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;

            ugVo.DisplayLayout.Override.GroupByRowAppearance = appearance15;

            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            appearance16.TextHAlignAsString = "Left";

            ugVo.DisplayLayout.Override.HeaderAppearance = appearance16;

            ugVo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ugVo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;

            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;

            ugVo.DisplayLayout.Override.RowAppearance = appearance17;

            ugVo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ugVo.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            ugVo.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;

            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;

            ugVo.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;

            ugVo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ugVo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ugVo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;

            ugVo.Dock = System.Windows.Forms.DockStyle.Fill;
            ugVo.Location = new System.Drawing.Point(0, 22);
            ugVo.Name = "ugVo";
            ugVo.Size = new System.Drawing.Size(265, 336);
            ugVo.TabIndex = 3;

            ugVo.Text = "ultraGrid1";


            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            appearance6.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance6.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance6.FontData.SizeInPoints = 10F;

            ulVo.Appearance = appearance6;

            ulVo.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            ulVo.Dock = System.Windows.Forms.DockStyle.Top;
            ulVo.Location = new System.Drawing.Point(0, 0);
            ulVo.Name = "ulVo";
            ulVo.Size = new System.Drawing.Size(265, 22);
            ulVo.TabIndex = 4;

            ulVo.Text = "Види оплат";
            ulVo.UseAppStyling = false;
            ulVo.Visible = false;


            splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            splitter2.Location = new System.Drawing.Point(444, 0);
            splitter2.Name = "splitter2";
            splitter2.Size = new System.Drawing.Size(1, 358);
            splitter2.TabIndex = 5;
            splitter2.TabStop = false;


            upTools.ClientArea.Controls.Add(pGrid);
            upTools.ClientArea.Controls.Add(pParams);
            upTools.ClientArea.Controls.Add(upPeriod);
            upTools.ClientArea.Controls.Add(ulParams);

            upTools.Dock = System.Windows.Forms.DockStyle.Right;
            upTools.Location = new System.Drawing.Point(445, 0);
            upTools.Name = "upTools";
            upTools.Size = new System.Drawing.Size(397, 358);
            upTools.TabIndex = 4;


            pGrid.Controls.Add(ugCalcPeriods);

            pGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            pGrid.Location = new System.Drawing.Point(0, 267);
            pGrid.Name = "pGrid";

            pGrid.Size = new System.Drawing.Size(397, 91);
            pGrid.TabIndex = 9;


            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.SystemColors.ButtonFace;

            ugCalcPeriods.DisplayLayout.Appearance = appearance26;

            ugCalcPeriods.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ugCalcPeriods.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;

            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;

            ugCalcPeriods.DisplayLayout.GroupByBox.Appearance = appearance27;

            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;

            ugCalcPeriods.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;

            ugCalcPeriods.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ugCalcPeriods.DisplayLayout.GroupByBox.Hidden = true;

            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;

            ugCalcPeriods.DisplayLayout.GroupByBox.PromptAppearance = appearance29;

            ugCalcPeriods.DisplayLayout.MaxColScrollRegions = 1;
            ugCalcPeriods.DisplayLayout.MaxRowScrollRegions = 1;

            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;

            ugCalcPeriods.DisplayLayout.Override.ActiveCellAppearance = appearance30;

            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;

            ugCalcPeriods.DisplayLayout.Override.ActiveRowAppearance = appearance31;

            ugCalcPeriods.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ugCalcPeriods.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;

            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            appearance32.BackColor = System.Drawing.SystemColors.Window;

            ugCalcPeriods.DisplayLayout.Override.CardAreaAppearance = appearance32;

            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;

            ugCalcPeriods.DisplayLayout.Override.CellAppearance = appearance33;

            ugCalcPeriods.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ugCalcPeriods.DisplayLayout.Override.CellPadding = 0;

            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;

            ugCalcPeriods.DisplayLayout.Override.GroupByRowAppearance = appearance34;

            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            appearance35.TextHAlignAsString = "Left";

            ugCalcPeriods.DisplayLayout.Override.HeaderAppearance = appearance35;

            ugCalcPeriods.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ugCalcPeriods.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;

            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;

            ugCalcPeriods.DisplayLayout.Override.RowAppearance = appearance36;

            ugCalcPeriods.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ugCalcPeriods.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            ugCalcPeriods.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;

            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;

            ugCalcPeriods.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;

            ugCalcPeriods.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ugCalcPeriods.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ugCalcPeriods.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;

            ugCalcPeriods.Dock = System.Windows.Forms.DockStyle.Fill;
            ugCalcPeriods.Location = new System.Drawing.Point(0, 0);
            ugCalcPeriods.Name = "ugCalcPeriods";
            ugCalcPeriods.Size = new System.Drawing.Size(397, 91);
            ugCalcPeriods.TabIndex = 7;

            ugCalcPeriods.Text = "ultraGrid1";


            pParams.Controls.Add(utcParams);

            pParams.Dock = System.Windows.Forms.DockStyle.Top;
            pParams.Location = new System.Drawing.Point(0, 55);
            pParams.Name = "pParams";

            pParams.Size = new System.Drawing.Size(397, 212);
            pParams.TabIndex = 8;


            utcParams.Controls.Add(ultraTabSharedControlsPage2);
            utcParams.Controls.Add(ultraTabPageControl2);
            utcParams.Controls.Add(ultraTabPageControl3);
            utcParams.Controls.Add(ultraTabPageControl4);
            utcParams.Controls.Add(ultraTabPageControl5);
            utcParams.Controls.Add(ultraTabPageControl6);
            utcParams.Controls.Add(ultraTabPageControl7);
            utcParams.Controls.Add(ultraTabPageControl8);
            utcParams.Controls.Add(ultraTabPageControl9);
            utcParams.Controls.Add(ultraTabPageControl10);
            utcParams.Controls.Add(ultraTabPageControl11);
            utcParams.Controls.Add(ultraTabPageControl12);
            utcParams.Controls.Add(ultraTabPageControl13);
            utcParams.Controls.Add(ultraTabPageControl14);
            utcParams.Controls.Add(ultraTabPageControl15);
            utcParams.Controls.Add(ultraTabPageControl16);

            utcParams.Dock = System.Windows.Forms.DockStyle.Fill;
            utcParams.Location = new System.Drawing.Point(0, 0);
            utcParams.Name = "utcParams";
            utcParams.SharedControlsPage = this.ultraTabSharedControlsPage2;

            utcParams.Size = new System.Drawing.Size(397, 212);
            utcParams.TabIndex = 8;


            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();

            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "tab1";

            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "tab2";

            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "tab3";

            ultraTab4.TabPage = this.ultraTabPageControl5;
            ultraTab4.Text = "tab4";

            ultraTab5.TabPage = this.ultraTabPageControl6;
            ultraTab5.Text = "tab5";

            ultraTab6.TabPage = this.ultraTabPageControl7;
            ultraTab6.Text = "tab6";

            ultraTab7.TabPage = this.ultraTabPageControl8;
            ultraTab7.Text = "tab7";

            ultraTab8.TabPage = this.ultraTabPageControl9;
            ultraTab8.Text = "tab8";

            ultraTab9.TabPage = this.ultraTabPageControl10;
            ultraTab9.Text = "tab9";

            ultraTab10.TabPage = this.ultraTabPageControl11;
            ultraTab10.Text = "tab10";

            ultraTab11.TabPage = this.ultraTabPageControl12;
            ultraTab11.Text = "tab11";

            ultraTab12.TabPage = this.ultraTabPageControl13;
            ultraTab12.Text = "tab12";

            ultraTab13.TabPage = this.ultraTabPageControl14;
            ultraTab13.Text = "tab13";

            ultraTab14.TabPage = this.ultraTabPageControl15;
            ultraTab14.Text = "tab14";

            ultraTab15.TabPage = this.ultraTabPageControl16;
            ultraTab15.Text = "tab15";

            this.utcParams.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab13,
            ultraTab14,
            ultraTab15});


            ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            ultraTabSharedControlsPage2.Size = new System.Drawing.Size(393, 186);


            upPeriod.ClientArea.Controls.Add(nudYear);
            upPeriod.ClientArea.Controls.Add(cbMonth);
            upPeriod.ClientArea.Controls.Add(ulYear);
            upPeriod.ClientArea.Controls.Add(ulMonth);

            upPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            upPeriod.Location = new System.Drawing.Point(0, 22);
            upPeriod.Name = "upPeriod";

            upPeriod.Size = new System.Drawing.Size(397, 33);
            upPeriod.TabIndex = 6;


            nudYear.Location = new System.Drawing.Point(209, 8);
            nudYear.Maximum = new decimal(new int[] {
            2050,
            0,
            0,
            0});
            nudYear.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            nudYear.Name = "nudYear";
            nudYear.Size = new System.Drawing.Size(70, 20);
            nudYear.TabIndex = 101;
            nudYear.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});


            cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMonth.FormattingEnabled = true;
            cbMonth.Location = new System.Drawing.Point(60, 7);
            cbMonth.Name = "cbMonth";

            cbMonth.Size = new System.Drawing.Size(95, 21);
            cbMonth.TabIndex = 100;


            ulYear.AutoSize = true;
            ulYear.Location = new System.Drawing.Point(176, 10);
            ulYear.Name = "ulYear";
            ulYear.Size = new System.Drawing.Size(23, 14);
            ulYear.TabIndex = 6;

            ulYear.Text = "Рік:";


            ulMonth.AutoSize = true;
            ulMonth.Location = new System.Drawing.Point(6, 10);
            ulMonth.Name = "ulMonth";
            ulMonth.Size = new System.Drawing.Size(44, 14);
            ulMonth.TabIndex = 0;

            ulMonth.Text = "Місяць:";
        }

        #endregion
    }
}
