namespace EvreTix.Adm.UserAcc.UserControls;

public class UCPrimaryTemplatesInfo : EvreTix.Adm.UserAcc.Library.Interfaces.CommonClass
{
	private System.ComponentModel.IContainer components;

	private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.PermissionOnCopyingType101)]
	public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdCopyTemplate;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.PermissionOnDeletingType101)]
	public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdDeleteTemplate;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.PermissionOnEditingType101)]
	public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdEditTemplate;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.PermissionOnAddingType101)]
	public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdAddTemplate;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailableDod2)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDod2;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailablePN)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePN;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailablePayDemandVimog)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePlaTVimDor;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailablePayDemand)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePlatDor;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailableSpec)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSpec;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailable_Dodatok)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDD;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailableNakRashod)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePNKUP;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailable_RahunokFactura)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceRFProd;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailableVidomistAkt)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceVidAkt;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailableActPerforme)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePRACT;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailableBankState)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceVip;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailableVems)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceVeks;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailableCash)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCheck;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailableNakPrihod)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePNPROD;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailableNakRashod)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceRFKUP;

	[EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.IsAvailableOsCart)]
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOsCart;

	private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;

	private Infragistics.Win.UltraWinDock.AutoHideControl _UCPrimaryTemplatesInfoAutoHideControl;

	private Infragistics.Win.UltraWinDock.UnpinnedTabArea _UCPrimaryTemplatesInfoUnpinnedTabAreaBottom;

	private Infragistics.Win.UltraWinDock.UnpinnedTabArea _UCPrimaryTemplatesInfoUnpinnedTabAreaTop;

	private Infragistics.Win.UltraWinDock.UnpinnedTabArea _UCPrimaryTemplatesInfoUnpinnedTabAreaRight;

	private Infragistics.Win.UltraWinDock.UnpinnedTabArea _UCPrimaryTemplatesInfoUnpinnedTabAreaLeft;

	private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;

	public UCPrimaryTemplatesInfo()
	{
		InitializeComponent();
		MethodSetChBsCall += UCPrimaryTemplatesInfo_MethodSetCBsCall;
	}

	private void UCPrimaryTemplatesInfo_MethodSetCBsCall(bool check)
	{
		foreach (System.Windows.Forms.Control control in ctrlTitle.Controls)
		{
			if (control is Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor)
			{
				ultraCheckEditor.Checked = check;
			}
		}
		foreach (System.Windows.Forms.Control control2 in ultraGroupBox1.Controls)
		{
			if (control2 is Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2)
			{
				ultraCheckEditor2.Checked = check;
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
		this.uceOsCart = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uceDod2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.ucePN = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uceCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.ucePlaTVimDor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.ucePlatDor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uceSpec = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uceDD = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.ucePNKUP = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.ucePNPROD = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uceVidAkt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.ucePRACT = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uceVip = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uChEdCopyTemplate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uChEdDeleteTemplate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uChEdEditTemplate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uChEdAddTemplate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
		this.uceRFProd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uceRFKUP = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uceVeks = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
		this._UCPrimaryTemplatesInfoAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
		((System.ComponentModel.ISupportInitialize)this.ctrlTitle).BeginInit();
		this.ctrlTitle.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.uceOsCart).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uceDod2).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ucePN).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uceCheck).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ucePlaTVimDor).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ucePlatDor).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uceSpec).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uceDD).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ucePNKUP).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ucePNPROD).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uceVidAkt).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ucePRACT).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uceVip).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uChEdCopyTemplate).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uChEdDeleteTemplate).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uChEdEditTemplate).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uChEdAddTemplate).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ultraGroupBox1).BeginInit();
		this.ultraGroupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.uceRFProd).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uceRFKUP).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uceVeks).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ultraDockManager1).BeginInit();
		SuspendLayout();
		this.ctrlTitle.Controls.Add(this.uceOsCart);
		this.ctrlTitle.Controls.Add(this.uceDod2);
		this.ctrlTitle.Controls.Add(this.ucePN);
		this.ctrlTitle.Controls.Add(this.uceCheck);
		this.ctrlTitle.Controls.Add(this.ucePlaTVimDor);
		this.ctrlTitle.Controls.Add(this.ucePlatDor);
		this.ctrlTitle.Controls.Add(this.uceSpec);
		this.ctrlTitle.Controls.Add(this.uceDD);
		this.ctrlTitle.Controls.Add(this.ucePNKUP);
		this.ctrlTitle.Controls.Add(this.ucePNPROD);
		this.ctrlTitle.Controls.Add(this.uceVidAkt);
		this.ctrlTitle.Controls.Add(this.ucePRACT);
		this.ctrlTitle.Controls.Add(this.uceVip);
		this.ctrlTitle.Controls.Add(this.uChEdCopyTemplate);
		this.ctrlTitle.Controls.Add(this.uChEdDeleteTemplate);
		this.ctrlTitle.Controls.Add(this.uChEdEditTemplate);
		this.ctrlTitle.Controls.Add(this.uChEdAddTemplate);
		this.ctrlTitle.Controls.Add(this.ultraGroupBox1);
		this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
		this.ctrlTitle.Name = "ctrlTitle";
		this.ctrlTitle.Size = new System.Drawing.Size(443, 125);
		this.ctrlTitle.TabIndex = 3;
		this.ctrlTitle.Text = "Шаблони первинних документів ";
		this.uceOsCart.Location = new System.Drawing.Point(214, 256);
		this.uceOsCart.Name = "uceOsCart";
		this.uceOsCart.Size = new System.Drawing.Size(214, 30);
		this.uceOsCart.TabIndex = 26;
		this.uceOsCart.Text = "Особисті картки";
		this.uceOsCart.Visible = false;
		this.uceDod2.Location = new System.Drawing.Point(6, 335);
		this.uceDod2.Name = "uceDod2";
		this.uceDod2.Size = new System.Drawing.Size(120, 30);
		this.uceDod2.TabIndex = 24;
		this.uceDod2.Text = "Додаток 2";
		this.uceDod2.Visible = false;
		this.ucePN.Location = new System.Drawing.Point(6, 387);
		this.ucePN.Name = "ucePN";
		this.ucePN.Size = new System.Drawing.Size(246, 30);
		this.ucePN.TabIndex = 23;
		this.ucePN.Text = "Податкова накладна";
		this.ucePN.Visible = false;
		this.uceCheck.Location = new System.Drawing.Point(6, 361);
		this.uceCheck.Name = "uceCheck";
		this.uceCheck.Size = new System.Drawing.Size(120, 30);
		this.uceCheck.TabIndex = 22;
		this.uceCheck.Text = "Грошовий чек";
		this.uceCheck.Visible = false;
		this.ucePlaTVimDor.Location = new System.Drawing.Point(6, 309);
		this.ucePlaTVimDor.Name = "ucePlaTVimDor";
		this.ucePlaTVimDor.Size = new System.Drawing.Size(179, 30);
		this.ucePlaTVimDor.TabIndex = 21;
		this.ucePlaTVimDor.Text = "Платіжна вимога доручення";
		this.ucePlaTVimDor.Visible = false;
		this.ucePlatDor.Location = new System.Drawing.Point(6, 281);
		this.ucePlatDor.Name = "ucePlatDor";
		this.ucePlatDor.Size = new System.Drawing.Size(179, 30);
		this.ucePlatDor.TabIndex = 20;
		this.ucePlatDor.Text = "Платіжне доручення";
		this.ucePlatDor.Visible = false;
		this.uceSpec.Location = new System.Drawing.Point(6, 254);
		this.uceSpec.Name = "uceSpec";
		this.uceSpec.Size = new System.Drawing.Size(213, 30);
		this.uceSpec.TabIndex = 19;
		this.uceSpec.Text = "Специфікація на продукцію";
		this.uceSpec.Visible = false;
		this.uceDD.Location = new System.Drawing.Point(6, 229);
		this.uceDD.Name = "uceDD";
		this.uceDD.Size = new System.Drawing.Size(202, 30);
		this.uceDD.TabIndex = 18;
		this.uceDD.Text = "Довільний документ";
		this.uceDD.Visible = false;
		this.ucePNKUP.Location = new System.Drawing.Point(6, 177);
		this.ucePNKUP.Name = "ucePNKUP";
		this.ucePNKUP.Size = new System.Drawing.Size(201, 30);
		this.ucePNKUP.TabIndex = 17;
		this.ucePNKUP.Text = "Податкова накладна на купівлю";
		this.ucePNKUP.Visible = false;
		this.ucePNPROD.Location = new System.Drawing.Point(6, 203);
		this.ucePNPROD.Name = "ucePNPROD";
		this.ucePNPROD.Size = new System.Drawing.Size(202, 30);
		this.ucePNPROD.TabIndex = 16;
		this.ucePNPROD.Text = "Податкова накладна на продаж";
		this.ucePNPROD.Visible = false;
		this.uceVidAkt.Location = new System.Drawing.Point(214, 230);
		this.uceVidAkt.Name = "uceVidAkt";
		this.uceVidAkt.Size = new System.Drawing.Size(214, 30);
		this.uceVidAkt.TabIndex = 11;
		this.uceVidAkt.Text = "Акт виконаних робіт (прибутковий)";
		this.uceVidAkt.Visible = false;
		this.ucePRACT.Location = new System.Drawing.Point(214, 203);
		this.ucePRACT.Name = "ucePRACT";
		this.ucePRACT.Size = new System.Drawing.Size(214, 30);
		this.ucePRACT.TabIndex = 10;
		this.ucePRACT.Text = "Акт виконаних робіт (витратний)";
		this.ucePRACT.Visible = false;
		this.uceVip.Location = new System.Drawing.Point(213, 177);
		this.uceVip.Name = "uceVip";
		this.uceVip.Size = new System.Drawing.Size(120, 30);
		this.uceVip.TabIndex = 9;
		this.uceVip.Text = "Виписка банку";
		this.uceVip.Visible = false;
		this.uChEdCopyTemplate.AutoSize = true;
		this.uChEdCopyTemplate.Location = new System.Drawing.Point(10, 101);
		this.uChEdCopyTemplate.Name = "uChEdCopyTemplate";
		this.uChEdCopyTemplate.Size = new System.Drawing.Size(134, 17);
		this.uChEdCopyTemplate.TabIndex = 7;
		this.uChEdCopyTemplate.Text = "Копіювання шаблона";
		this.uChEdDeleteTemplate.AutoSize = true;
		this.uChEdDeleteTemplate.Location = new System.Drawing.Point(10, 75);
		this.uChEdDeleteTemplate.Name = "uChEdDeleteTemplate";
		this.uChEdDeleteTemplate.Size = new System.Drawing.Size(130, 17);
		this.uChEdDeleteTemplate.TabIndex = 3;
		this.uChEdDeleteTemplate.Text = "Видалення шаблона";
		this.uChEdEditTemplate.AutoSize = true;
		this.uChEdEditTemplate.Location = new System.Drawing.Point(10, 49);
		this.uChEdEditTemplate.Name = "uChEdEditTemplate";
		this.uChEdEditTemplate.Size = new System.Drawing.Size(139, 17);
		this.uChEdEditTemplate.TabIndex = 2;
		this.uChEdEditTemplate.Text = "Редагування шаблона";
		this.uChEdAddTemplate.AutoSize = true;
		this.uChEdAddTemplate.Location = new System.Drawing.Point(10, 23);
		this.uChEdAddTemplate.Name = "uChEdAddTemplate";
		this.uChEdAddTemplate.Size = new System.Drawing.Size(128, 17);
		this.uChEdAddTemplate.TabIndex = 1;
		this.uChEdAddTemplate.Text = "Створення шаблона";
		this.ultraGroupBox1.Controls.Add(this.uceRFProd);
		this.ultraGroupBox1.Controls.Add(this.uceRFKUP);
		this.ultraGroupBox1.Controls.Add(this.uceVeks);
		this.ultraGroupBox1.Location = new System.Drawing.Point(0, 164);
		this.ultraGroupBox1.Name = "ultraGroupBox1";
		this.ultraGroupBox1.Size = new System.Drawing.Size(428, 266);
		this.ultraGroupBox1.TabIndex = 27;
		this.ultraGroupBox1.Text = "Доступність типів шаблонів";
		this.ultraGroupBox1.Visible = false;
		this.uceRFProd.Location = new System.Drawing.Point(214, 117);
		this.uceRFProd.Name = "uceRFProd";
		this.uceRFProd.Size = new System.Drawing.Size(201, 30);
		this.uceRFProd.TabIndex = 15;
		this.uceRFProd.Text = "Рахунок-фактура на продаж";
		this.uceRFKUP.Location = new System.Drawing.Point(214, 145);
		this.uceRFKUP.Name = "uceRFKUP";
		this.uceRFKUP.Size = new System.Drawing.Size(201, 30);
		this.uceRFKUP.TabIndex = 25;
		this.uceRFKUP.Text = "Рахунок-фактура на купівю";
		this.uceVeks.Location = new System.Drawing.Point(214, 171);
		this.uceVeks.Name = "uceVeks";
		this.uceVeks.Size = new System.Drawing.Size(120, 30);
		this.uceVeks.TabIndex = 8;
		this.uceVeks.Text = "Вексель";
		this.ultraDockManager1.CompressUnpinnedTabs = false;
		this.ultraDockManager1.HostControl = this;
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaLeft.Name = "_UCPrimaryTemplatesInfoUnpinnedTabAreaLeft";
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 125);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaLeft.TabIndex = 4;
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaRight.Location = new System.Drawing.Point(443, 0);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaRight.Name = "_UCPrimaryTemplatesInfoUnpinnedTabAreaRight";
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 125);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaRight.TabIndex = 5;
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaTop.Name = "_UCPrimaryTemplatesInfoUnpinnedTabAreaTop";
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaTop.Size = new System.Drawing.Size(443, 0);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaTop.TabIndex = 6;
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 125);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaBottom.Name = "_UCPrimaryTemplatesInfoUnpinnedTabAreaBottom";
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaBottom.Size = new System.Drawing.Size(443, 0);
		this._UCPrimaryTemplatesInfoUnpinnedTabAreaBottom.TabIndex = 7;
		this._UCPrimaryTemplatesInfoAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
		this._UCPrimaryTemplatesInfoAutoHideControl.Location = new System.Drawing.Point(0, 0);
		this._UCPrimaryTemplatesInfoAutoHideControl.Name = "_UCPrimaryTemplatesInfoAutoHideControl";
		this._UCPrimaryTemplatesInfoAutoHideControl.Owner = this.ultraDockManager1;
		this._UCPrimaryTemplatesInfoAutoHideControl.Size = new System.Drawing.Size(0, 0);
		this._UCPrimaryTemplatesInfoAutoHideControl.TabIndex = 8;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(this.ctrlTitle);
		base.Controls.Add(this._UCPrimaryTemplatesInfoAutoHideControl);
		base.Controls.Add(this._UCPrimaryTemplatesInfoUnpinnedTabAreaBottom);
		base.Controls.Add(this._UCPrimaryTemplatesInfoUnpinnedTabAreaTop);
		base.Controls.Add(this._UCPrimaryTemplatesInfoUnpinnedTabAreaRight);
		base.Controls.Add(this._UCPrimaryTemplatesInfoUnpinnedTabAreaLeft);
		base.Name = "UCPrimaryTemplatesInfo";
		base.Size = new System.Drawing.Size(443, 125);
		((System.ComponentModel.ISupportInitialize)this.ctrlTitle).EndInit();
		this.ctrlTitle.ResumeLayout(false);
		this.ctrlTitle.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.uceOsCart).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uceDod2).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ucePN).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uceCheck).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ucePlaTVimDor).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ucePlatDor).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uceSpec).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uceDD).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ucePNKUP).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ucePNPROD).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uceVidAkt).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ucePRACT).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uceVip).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uChEdCopyTemplate).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uChEdDeleteTemplate).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uChEdEditTemplate).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uChEdAddTemplate).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ultraGroupBox1).EndInit();
		this.ultraGroupBox1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.uceRFProd).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uceRFKUP).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uceVeks).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ultraDockManager1).EndInit();
		ResumeLayout(false);
	}
}
