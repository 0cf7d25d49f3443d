/*
 * A modal wizard dialog that shows a run of user-control pages, one at a time, in a wizard-style
 * tab control, keyed by a 1-based SheetIndex. A static entry point builds the form and fills the
 * page list, either a fixed three-page list for the init and update types or a list the caller
 * passes in. It then shows the form modally, disposes it and returns bResult. Each Next or
 * Previous click first copies the current page's values into the shared Params through SaveParams,
 * then moves SheetIndex and shows that page's tab, creating it the first time. On the last page,
 * Next calls Execute on each list item whose element implements IParamsProvider, and FormClosing
 * turns a resulting OK into bResult.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;

using ZvitInterface;
using ZvitClientInterface;
using Common.UI;
using DevExpress.XtraEditors;
using EvreTix.Org.Wizard;

namespace PayGUI.Wizards
{
	public class WizardInit : FormZBase
	{
		/// <summary>
		/// Результат 
		/// </summary>
		public bool bResult;
		/// <summary>
		/// список страниц
		/// </summary>
		private WizardListItem wizardItem;
		/// <summary>
		/// индекс текущей страницы
		/// </summary>
		private int SheetIndex ;
		/// <summary>
		/// тип визарда
		/// </summary>
		private WizardType wType ;
		/// <summary>
		/// параметры внутри
		/// </summary>
		public WizardParams Params ;
		private System.ComponentModel.IContainer components;
		public WizardInit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			if(Client.Globals.InteropMode!= PrgInteropMode.VCL_to_GTK)
			   CustomControls.SetButtonsStyle(ubtnHelp,ultraBtCancel,ultraBtPrevious);

			bResult = false;
			// Starts at 1 because the page numbers given in MakeWizardList begin at 1.
			SheetIndex = 1 ;
			wType = WizardType._NONE ;
			Params = new WizardParams();
		}
		private void Translate()
		{
			ubtnHelp.Text = WizardRes.ButtonHelp;
			this.ubtnHelp.Visible=false;
			ultraBtPrevious.Text = WizardRes.ButtonPrev; 
			ultraBtNext.Text = WizardRes.ButtonNext;
			ultraBtCancel.Text = WizardRes.ButtonCancel;
		}
		/// <summary>
		/// диалог инициализации
		/// </summary>
		public static bool ShowWizardInit()
		{
			WizardInit c = new WizardInit();
			c.InitWizard(WizardType._INITFIRM);
			
			c.ShowDialog();
			c.Dispose();
			// bResult is a plain field set in FormClosing, so reading it after Dispose still gives
			// the outcome.
			return c.bResult;
		}
		/// <summary>
		/// диалог обновления
		/// </summary>
		public static bool ShowWizardUpdate()
		{
			WizardInit c = new WizardInit();
			c.InitWizard(WizardType._UPDATEFIRM);

			c.ShowDialog();
			c.Dispose();
			return c.bResult;
		}
		public static bool ShowWizard(WizardListItem li)
		{
			WizardInit c = new WizardInit();
			c.InitWizard(li);

			c.ShowDialog();
			c.Dispose();
			return c.bResult;
		}
		/// <summary>
		/// Execution later runs on the UI thread, so Refresh paints the overlay before that work
		/// blocks. The overlay is returned as object and must be passed back to HideWait.
		/// </summary>
		public object ShowWait(string text, System.Windows.Forms.UserControl disControll)
		{
			disControll.Enabled = false;
			this.ultraPanelOper.Enabled = false;
			disControll.SendToBack();
			
			UCWait ucWait = new UCWait(global::ZvitClientInterface.WaitWindowKind.Controlled);
			
			ucWait.Caption = text;
			ucWait.Size = this.ClientSize; 
			ucWait.Parent = this;
			ucWait.Dock = System.Windows.Forms.DockStyle.Fill;
			ucWait.BringToFront();
			ucWait.Show();
			this.Refresh();
			return ucWait;
		}
		public void HideWait(object wait, System.Windows.Forms.UserControl disControll)
		{
			(wait as UCWait).Parent = null;
			(wait as UCWait).Dispose();

			disControll.Enabled = true;
			this.ultraPanelOper.Enabled = true;
			disControll.BringToFront ();
			this.Refresh();

		}
		/// <summary>
		/// получить страницу последовательвности
		/// </summary>
		/// <param name="type">Тип визарда</param>
		private void InitWizard( WizardType type )
		{
			this.Text = WizardRes.InitFirmCaption;
			this.wType = type;

			// создать список подчиненных объектов
			MakeWizardList();
			// No tab is selected yet, so SaveParams returns early; no tab has a Tag, so page 1 is
			// created here.
			SetTabControl();
			
			ultraBtPrevious.Visible = false;

			// With no pages, Next is hidden and the wizard can only be cancelled. With one page,
			// the first Next already executes, hence the label.
			if( this.wizardItem.ListItem.Count == 0 )
			{
				ultraBtNext.Visible = false ;
				return;
			}

			if( this.wizardItem.ListItem.Count == 1 )
			{
				ultraBtNext.Text = WizardRes.ButtonExec ;
			}
		}
		private void InitWizard( WizardListItem li )
		{
			this.wizardItem = li;
			this.Text = li.Caption;

			SetTabControl();
			
			ultraBtPrevious.Visible = false;

			if( this.wizardItem.ListItem.Count == 0 )
			{
				ultraBtNext.Visible = false ;
				return;
			}

			if( this.wizardItem.ListItem.Count == 1 )
			{
				ultraBtNext.Text = WizardRes.ButtonExec ;
			}
		}
		private void MakeWizardList()
		{
			// создать список подчиненных объектов
			WizardItemArgs args = new WizardItemArgs( this.wType );
			
			wizardItem = new WizardListItem();

			switch( wType )
			{
				case WizardType._INITFIRM:
					this.wizardItem.ImageExec = false;
					// The page objects built here are used only for GetType. All items share one
					// args object.
					this.wizardItem.ListItem.Add(new WizardItem(1, "Welcome",    new Init.Welcome(args).GetType(), args));
					this.wizardItem.ListItem.Add(new WizardItem(2, "name 1",   new Init.InitFirm1(args).GetType(), args));
					this.wizardItem.ListItem.Add(new WizardItem(3, "name 2", new Init.InitFirm2(args).GetType(), args));
					break;
		        
				// Same pages as _INITFIRM; the two types differ only through wType carried in
				// args.
				case WizardType._UPDATEFIRM:
					this.wizardItem.ImageExec = false;
					this.wizardItem.ListItem.Add(new WizardItem(1, "Welcome",    new Init.Welcome(args).GetType(), args));
					this.wizardItem.ListItem.Add(new WizardItem(2, "name 1",   new Init.InitFirm1(args).GetType(), args));
					this.wizardItem.ListItem.Add(new WizardItem(3, "name 2", new Init.InitFirm2(args).GetType(), args));
					break;

			}
		}
		private void SetTabControl()
		{
			// записать параметры в Params
			SaveParams();
			
			// A page already visited is found by its Tag and reselected, so going back keeps its
			// existing control rather than building a new one.
			foreach( UltraTab sh in utcWizard.Tabs)
			{
				// нашли страницу, показать
				if( sh.Tag != null &&  Int32.Parse( sh.Tag.ToString() ) == SheetIndex )
				{
					utcWizard.SelectedTab = sh;
					return;
				}
			}
			
			// создать страницу, если ее нет
			UserControl ctrl = wizardItem.CreateElement(SheetIndex);
			// With no control, no tab is added and the current selection stays.
			if( ctrl == null ) return;
          
			UltraTab tab = utcWizard.Tabs.Insert(utcWizard.Tabs.Count);

			// The index in Tag lets this loop and SaveParams map a tab back to its list item.
			tab.Tag = SheetIndex;
			tab.AllowClosing = Infragistics.Win.DefaultableBoolean.True;
				
			ctrl.Parent = tab.TabPage;
			ctrl.Dock = DockStyle.Fill ;
			ctrl.Visible = true ;

			// Подключить к tabControl
			utcWizard.SelectedTab = tab;
		}
		private void DoExecute()
		{
			try
			{
				// DialogResult is set only after every step action has run, so FormClosing
				// reports success only for a complete run.
				
				this.Cursor = Cursors.WaitCursor;
				
				object wait = null;
				// ImageExec is false for both built-in types, so the overlay appears only for
				// caller-supplied lists that enable it.
				if( wizardItem.ImageExec)
				   wait = ShowWait(PayGUI.Properties.Resources.SaveOrgDataStr, wizardItem.GetItem(SheetIndex).Element );

				try{
				   foreach( WizardItem item in wizardItem.ListItem )
				   {
				       if( item.Element is IParamsProvider )
				       {
					      (item.Element as IParamsProvider).Execute(this.Params); 
				       }
				   }
				}
				finally
				{
					// Removing the overlay in finally re-enables the page even when an Execute
					// throws, before the outer catch reports the error.
					if (wait != null) HideWait(wait, wizardItem.GetItem(SheetIndex).Element);
				}
				DialogResult = DialogResult.OK;
				Close();
			}
			catch(Exception ex)
			{				
				// After an error the form stays open and DialogResult stays unset, so the user can
				// press Next again.
				MsgBox.Show	(ex.Message	,"Unhandled Exception"
										,MessageBoxButtons.OK
										,MessageBoxIcon.Hand 
										);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		private void SaveParams()
		{
			// отдать записанные параметры в Params
			// есть только на IParamProv
			// просто идти по списку, если он существует
			UltraTab sh = utcWizard.SelectedTab;
			if( sh == null ) return;
			if( sh.Tag == null ) return;

			// Int32.Parse throws on a Tag that is not a number; the tabs created here always get
			// an int.
			int indx = Int32.Parse( sh.Tag.ToString() );
			WizardItem itm = this.wizardItem.GetItem(indx);
			if( itm == null ) return;
			if( itm.Element == null ) return;

			if( itm.Element is IParamsProvider )
			{
				(itm.Element as IParamsProvider).SaveParams(this.Params);
			}
		}
		private void ultraBtPrevious_Click(object sender, System.EventArgs e)
		{
			// переход к предыдущей странице
			if( SheetIndex == this.wizardItem.ListItem.Count )
                ultraBtNext.Text = WizardRes.ButtonNext;

			if( SheetIndex != 1 )
			{
				// From page 2, going back reaches page 1, where there is no earlier page, so
				// Previous hides.
				if( SheetIndex == 2 )
					ultraBtPrevious.Visible = false;
				else
					ultraBtPrevious.Visible = true ;

				SheetIndex--;
				SetTabControl();
			}
		}
		private void ultraBtNext_Click(object sender, System.EventArgs e)
		{
			SimpleButton button = sender as SimpleButton ;
			if(button == null) return;
			
			if( !ultraBtPrevious.Visible ) ultraBtPrevious.Visible = true ;
			
			// With 3 pages: at 1, Next keeps its label and moves to 2; at 2 (Count-1) it becomes
			// End and moves to 3; at 3 it executes. SaveParams is called here because
			// SetTabControl, which normally saves, is not reached on the last page.
			if( SheetIndex == this.wizardItem.ListItem.Count )
			{
				SaveParams();
				DoExecute();
				return;
			}
			else if( SheetIndex == this.wizardItem.ListItem.Count - 1 )
			{
				button.Text = WizardRes.ButtonEnd;
			}
			else
				button.Text = WizardRes.ButtonNext;

			SheetIndex++;
			SetTabControl();
		}

		private void ultraBtCancel_Click(object sender, System.EventArgs e)
		{
			// Closing without setting DialogResult to OK makes bResult false.
			if( MsgBox.Show(WizardRes.WizardTerminate, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Close();
		}

		private void FormSheetMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// This also covers closing from the title bar, which likewise yields false.
			bResult = (this.DialogResult == DialogResult.OK );
		}

		// помощь
		private void ubtnHelp_Click(object sender, System.EventArgs e)
		{
			// Builds the help file path under the application's base directory.
			string help = AppDomain.CurrentDomain.BaseDirectory + "help" + "\\" + "ReestrStatement.chm";

			// например *.chm
			Help.ShowHelp(this, help, HelpNavigator.Index, "1");
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayGUI.Wizards.WizardInit));
			this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
			this.ubtnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.ultraBtCancel = new DevExpress.XtraEditors.SimpleButton();
			this.ultraBtNext = new DevExpress.XtraEditors.SimpleButton();
			this.ultraBtPrevious = new DevExpress.XtraEditors.SimpleButton();
			this.utcWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraPanelOper.ClientArea.SuspendLayout();
			this.ultraPanelOper.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcWizard)).BeginInit();
			this.utcWizard.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraPanelOper
			// 
			this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraPanelOper.ClientArea.Controls.Add(this.ubtnHelp);
			this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtCancel);
			this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtNext);
			this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtPrevious);
			resources.ApplyResources(this.ultraPanelOper, "ultraPanelOper");
			this.ultraPanelOper.Name = "ultraPanelOper";
			this.ultraPanelOper.TabStop = false;
			// 
			// ubtnHelp
			// 
			this.ubtnHelp.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnHelp.Appearance.Font")));
			this.ubtnHelp.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.ubtnHelp, "ubtnHelp");
			this.ubtnHelp.Name = "ubtnHelp";
			this.ubtnHelp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
			// 
			// ultraBtCancel
			// 
			this.ultraBtCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ultraBtCancel.Appearance.Font")));
			this.ultraBtCancel.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.ultraBtCancel, "ultraBtCancel");
			this.ultraBtCancel.Name = "ultraBtCancel";
			this.ultraBtCancel.Click += new System.EventHandler(this.ultraBtCancel_Click);
			// 
			// ultraBtNext
			// 
			this.ultraBtNext.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ultraBtNext.Appearance.Font")));
			this.ultraBtNext.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.ultraBtNext, "ultraBtNext");
			this.ultraBtNext.Name = "ultraBtNext";
			this.ultraBtNext.Click += new System.EventHandler(this.ultraBtNext_Click);
			// 
			// ultraBtPrevious
			// 
			this.ultraBtPrevious.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ultraBtPrevious.Appearance.Font")));
			this.ultraBtPrevious.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.ultraBtPrevious, "ultraBtPrevious");
			this.ultraBtPrevious.Name = "ultraBtPrevious";
			this.ultraBtPrevious.Click += new System.EventHandler(this.ultraBtPrevious_Click);
			// 
			// utcWizard
			// 
			this.utcWizard.Controls.Add(this.ultraTabSharedControlsPage1);
			resources.ApplyResources(this.utcWizard, "utcWizard");
			this.utcWizard.Name = "utcWizard";
			this.utcWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.utcWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			// 
			// ultraTabSharedControlsPage1
			// 
			resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			// 
			// WizardInit
			// 
			this.AcceptButton = this.ultraBtNext;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.utcWizard);
			this.Controls.Add(this.ultraPanelOper);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardInit";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSheetMain_FormClosing);
			this.ultraPanelOper.ClientArea.ResumeLayout(false);
			this.ultraPanelOper.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.utcWizard)).EndInit();
			this.utcWizard.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private UltraPanel ultraPanelOper;
		private SimpleButton ultraBtNext;
		private SimpleButton ultraBtPrevious;
		private SimpleButton ultraBtCancel;
		private SimpleButton ubtnHelp;
		private UltraTabControl utcWizard;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
	
	}// end of WizardInit class
}
