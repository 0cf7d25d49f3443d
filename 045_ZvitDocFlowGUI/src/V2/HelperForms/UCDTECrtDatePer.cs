/*
 * A WinForms control for picking a month and a year. It exposes the choice as Period, the first
 * day of that month, and turns it into a two-condition date range. Changing either combo refreshes
 * the view and runs Execute at once, and pressing Enter also runs Execute. The period is saved to,
 * and restored from, a string dictionary under one key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using ZvitInterface;
using ZvitInterface.RstCommon;
using EvreTix;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    /// <summary>
    /// Мал.1.4.6.1 UC выбора года и месяца.
    /// 3.08.2014
    /// </summary>
    public class UCDTECrtDatePer : UCSettingsBase
    {
        #region Константы
        /// <summary>
        /// Dictionary key under which the selected period is saved and read back.
        /// </summary>
        private const string SETK_PERDATE = "PERDATE";
        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        public UCDTECrtDatePer()
        {
			InitializeComponent();
            
            // Enter in either combo runs Execute.
            this.cmbMonth.KeyDown += new KeyEventHandler( this.keyDown );
            this.cmbYear.KeyDown += new KeyEventHandler( this.keyDown );
            // Each change of year or month calls ViewUpdated and then Execute, so setting Period
            // from code also triggers them.
            this.cmbYear.ValueChanged += new EventHandler( ctrlPer_ValueChanged );
		    this.cmbMonth.ValueChanged += new EventHandler( ctrlPer_ValueChanged );		
            
            // Defaults to the first day of the current month, whatever today's day is.
            DateTime per = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            try
            {
                PerCombo.InitYearCombo(per, this.cmbYear );

                //в данном варианте только месяц (а не полугодие, например).
                PerCombo.InitMonthCombo( per , EPeriodType.Month, this.cmbMonth , new List<EPeriodType>() { EPeriodType.Month } );
            }
            catch
            {
            }
        }

        /// <summary>
        /// Получить описание
        /// </summary>
        public override string GetInfoString()
        {
            // The month name comes from PeriodInfo, and the year is appended after a space.
            return string.Format( DFResource.Period, PeriodInfo.GetPeriodAnsiName( this.Period, EPeriodType.Month ) + ' ' + this.Period.Year );
        }


        #region Свойства
		/// <summary>
		/// Выбранная дата
		/// </summary>
		public DateTime Period
		{
			get
			{
			    // Month items hold PeriodInfo values, while the year combo holds a number; an
			    // empty year converts to 0.
			    PeriodInfo pi = this.cmbMonth.Value as PeriodInfo;
			    int year = Convert.ToInt32( this.cmbYear.Value );
			    // With no month chosen or a zero year, this falls back to the first of the current
			    // month.
			    if ( pi == null || year == 0 )
				    return new DateTime( DateTime.Today.Year, DateTime.Today.Month, 1 );
				
				return new DateTime( year, pi.PerMonth, 1 );
			}
			set
			{
                try
                {
                    // Sets the year first, then selects the first month item whose PerMonth
                    // matches; if none matches, the month selection stays as it was.
                    this.cmbYear.Value = value.Year;
                    foreach ( ValueListItem item in this.cmbMonth.Items )
                    {
                        if ( ( item.DataValue as PeriodInfo ).PerMonth == value.Month )
                        {
                            this.cmbMonth.SelectedItem = item;
                            break;
                        }
                    }
                }
                catch
                {
                }
				
			}
		}
		#endregion

		#region События
		private void ctrlPer_ValueChanged( object sender, EventArgs e)
		{
			ViewUpdated();
			Execute();
		}
		#endregion

		#region Сохранение условий
		/// <summary>
		/// Сохранить свое условие
		/// </summary>
		/// <param name="cfg">Словарь, куда выгружается мое условие</param>
		public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
		{
		    AddParam( cfg, SETK_PERDATE, FormatDate( Period ) );
		}

		/// <summary>
		/// Восстановить свое условие
		/// </summary>
		/// <param name="cfg">Словарь, из которого берется мое условие</param>
		public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
		{
		    string period = GetParam( cfg, SETK_PERDATE );
		    // A missing or empty saved value restores the current month.
		    if ( String.IsNullOrEmpty( period ) )
				Period = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			else
				Period = Convert.ToDateTime( ParseDate( period) );
		}

		/// <summary>
		/// Подготовить условия, которые отдает дата-время пикер
		/// </summary>
		/// <returns>Условия, которые отдает мал </returns>
		protected override List<Condition> PrepareOwnConditions()
		{
		    // Builds a half-open range: for a Period of 1 March, the conditions are >= 1 March and
		    // < 1 April, so every moment of 31 March is still included.
		    return new List<Condition>
		           {
		               new Condition
		               {
		                   DataType = typeof ( DateTime ),
		                   Type = ConditionType.GreatOrEquals,
		                   Value = this.Period
		               },
		               new Condition
		               {
		                   DataType = typeof ( DateTime ),
		                   Type = ConditionType.Less,
		                   Value = this.Period.AddMonths( 1 )
		               }
		           };
		}
		#endregion

		#region Events
		private void keyDown(object sender, KeyEventArgs e)
		{
			// Only the Return key triggers Execute; other keys are ignored here.
			if ( e.KeyCode == Keys.Return )
				Execute();
		}
		#endregion

		#region IBasicUserControl Members

        /// <summary>
        /// Очистить.
        /// </summary>
        public override void Clear()
		{
		    //do nothing
		}

		#endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                // Detaches the ValueChanged handlers before the components are disposed.
                this.cmbYear.ValueChanged -= new EventHandler( ctrlPer_ValueChanged );
                this.cmbMonth.ValueChanged -= new EventHandler( ctrlPer_ValueChanged );
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.components = new System.ComponentModel.Container();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.lblCpt = new Infragistics.Win.Misc.UltraLabel();
            this.cmbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCpt
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.lblCpt.Appearance = appearance1;
            this.lblCpt.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCpt.Location = new System.Drawing.Point(0, 0);
            this.lblCpt.Name = "lblCpt";
            this.lblCpt.Size = new System.Drawing.Size(249, 17);
            this.lblCpt.TabIndex = 0;
            this.lblCpt.Text = "Період створення:";
            // 
            // cmbMonth
            // 
            this.cmbMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbMonth.Location = new System.Drawing.Point(5, 23);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(100, 21);
            this.cmbMonth.TabIndex = 6;
            // 
            // cmbYear
            // 
            this.cmbYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbYear.Location = new System.Drawing.Point(146, 23);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(100, 21);
            this.cmbYear.TabIndex = 7;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // UCDTECrtDatePer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.cmbMonth);
            this.Controls.Add(this.lblCpt);
            this.Name = "UCDTECrtDatePer";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.Size = new System.Drawing.Size(252, 51);
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private UltraLabel lblCpt;
        /// <summary>
        /// Each item's DataValue is a PeriodInfo, and the Period setter relies on this when it
        /// matches months.
        /// </summary>
        private UltraComboEditor cmbMonth;
        private UltraComboEditor cmbYear;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        #endregion

    }
}
