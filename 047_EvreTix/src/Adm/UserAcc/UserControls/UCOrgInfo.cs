/*
 * Shows an organization's name, EDRPOU, director and chief accountant in labels bound through
 * bsOrg to the ORG member of a typed dataset. At runtime, caption texts are replaced by resource
 * strings. Data arrives when the MethodLoadDataCall event, subscribed in InitializeComponent,
 * fires: the handler resolves an IOrg service from the environment provider and fetches the row
 * for the given control's OrgId.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using ZvitData;
using ZvitInterface;
using MELVILIA.Config;
using EvreTix.Adm.UserAcc.Library.Interfaces;

namespace EvreTix.Adm.UserAcc.UserControls
{
	public class UCOrgInfo : CommonClass
	{
		private IContainer components;
		private BindingSource bsOrg;
		private UltraGroupBox ultraGroupBox1;
		private UltraLabel lblNameValue;
		private UltraLabel lblNameText;
		private UltraLabel lblEdrpouValue;
		private UltraLabel lblEdrpouText;
		private UltraLabel lblBuhgalterValue;
		private UltraLabel lblBuhgalterText;
		private UltraLabel lblDirectorValue;
		private UltraLabel lblDirectorText;
		private OrgDS orgDS1;

		#region ================================ Constructors ================================

		public UCOrgInfo()
		{
			InitializeComponent();
			// In design mode the captions stay as InitializeComponent set them.
			if (DesignMode)
			{
				return;
			}
			InitResouces();
		}

		#endregion

		#region ================================ Methods ================================

		private void InitResouces()
		{
			ultraGroupBox1.Text = ResUserAcc.FrmEduMainInfo;
			lblNameText.Text = ResUserAcc.UCOrgInfo_Name;
			lblEdrpouText.Text = ResUserAcc.UCOrgInfo_Edrpou;
			lblDirectorText.Text = ResUserAcc.UCOrgInfo_Director;
			lblBuhgalterText.Text = ResUserAcc.UCOrgInfo_Accountant;
		}
		/// <summary>
		/// If no IOrg service can be resolved, it returns and the labels keep their previous
		/// values.
		/// </summary>
		private void UcOrgInfoMethodLoadDataCall(CommonClass c)
		{
			var org = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IOrg)) as IOrg;
			if (org == null)
			{
				return;
			}
			// The result replaces the dataset as the binding source while DataMember stays "ORG",
			// so the four value labels pick up NAME, EDRPOU, LEADFIO and CHIEFACCFIO from it.
			bsOrg.DataSource = org.GetOrgByCode(c.OrgId);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bsOrg = new System.Windows.Forms.BindingSource(this.components);
			this.orgDS1 = new ZvitData.OrgDS();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblBuhgalterValue = new Infragistics.Win.Misc.UltraLabel();
			this.lblBuhgalterText = new Infragistics.Win.Misc.UltraLabel();
			this.lblDirectorValue = new Infragistics.Win.Misc.UltraLabel();
			this.lblDirectorText = new Infragistics.Win.Misc.UltraLabel();
			this.lblEdrpouValue = new Infragistics.Win.Misc.UltraLabel();
			this.lblEdrpouText = new Infragistics.Win.Misc.UltraLabel();
			this.lblNameValue = new Infragistics.Win.Misc.UltraLabel();
			this.lblNameText = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.bsOrg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.orgDS1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bsOrg
			// 
			this.bsOrg.DataMember = "ORG";
			this.bsOrg.DataSource = this.orgDS1;
			// 
			// orgDS1
			// 
			this.orgDS1.DataSetName = "OrgDS";
			this.orgDS1.Locale = new System.Globalization.CultureInfo("ru-RU");
			this.orgDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.lblBuhgalterValue);
			this.ultraGroupBox1.Controls.Add(this.lblBuhgalterText);
			this.ultraGroupBox1.Controls.Add(this.lblDirectorValue);
			this.ultraGroupBox1.Controls.Add(this.lblDirectorText);
			this.ultraGroupBox1.Controls.Add(this.lblEdrpouValue);
			this.ultraGroupBox1.Controls.Add(this.lblEdrpouText);
			this.ultraGroupBox1.Controls.Add(this.lblNameValue);
			this.ultraGroupBox1.Controls.Add(this.lblNameText);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(602, 401);
			this.ultraGroupBox1.TabIndex = 0;
			this.ultraGroupBox1.Text = "Загальна інформація:";
			// 
			// lblBuhgalterValue
			// 
			this.lblBuhgalterValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsOrg, "CHIEFACCFIO", true));
			this.lblBuhgalterValue.Location = new System.Drawing.Point(142, 106);
			this.lblBuhgalterValue.Name = "lblBuhgalterValue";
			this.lblBuhgalterValue.Size = new System.Drawing.Size(336, 23);
			this.lblBuhgalterValue.TabIndex = 11;
			this.lblBuhgalterValue.Text = " ";
			// 
			// lblBuhgalterText
			// 
			this.lblBuhgalterText.Location = new System.Drawing.Point(20, 106);
			this.lblBuhgalterText.Name = "lblBuhgalterText";
			this.lblBuhgalterText.Size = new System.Drawing.Size(116, 23);
			this.lblBuhgalterText.TabIndex = 10;
			this.lblBuhgalterText.Text = "Головний бухгалтер:";
			// 
			// lblDirectorValue
			// 
			this.lblDirectorValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsOrg, "LEADFIO", true));
			this.lblDirectorValue.Location = new System.Drawing.Point(142, 77);
			this.lblDirectorValue.Name = "lblDirectorValue";
			this.lblDirectorValue.Size = new System.Drawing.Size(336, 23);
			this.lblDirectorValue.TabIndex = 9;
			this.lblDirectorValue.Text = " ";
			// 
			// lblDirectorText
			// 
			this.lblDirectorText.Location = new System.Drawing.Point(20, 77);
			this.lblDirectorText.Name = "lblDirectorText";
			this.lblDirectorText.Size = new System.Drawing.Size(100, 23);
			this.lblDirectorText.TabIndex = 8;
			this.lblDirectorText.Text = "Керівник:";
			// 
			// lblEdrpouValue
			// 
			this.lblEdrpouValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsOrg, "EDRPOU", true));
			this.lblEdrpouValue.Location = new System.Drawing.Point(142, 48);
			this.lblEdrpouValue.Name = "lblEdrpouValue";
			this.lblEdrpouValue.Size = new System.Drawing.Size(336, 23);
			this.lblEdrpouValue.TabIndex = 3;
			this.lblEdrpouValue.Text = " ";
			// 
			// lblEdrpouText
			// 
			this.lblEdrpouText.Location = new System.Drawing.Point(20, 48);
			this.lblEdrpouText.Name = "lblEdrpouText";
			this.lblEdrpouText.Size = new System.Drawing.Size(100, 23);
			this.lblEdrpouText.TabIndex = 2;
			this.lblEdrpouText.Text = "ЕДРПОУ:";
			// 
			// lblNameValue
			// 
			this.lblNameValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsOrg, "NAME", true));
			this.lblNameValue.Location = new System.Drawing.Point(142, 19);
			this.lblNameValue.Name = "lblNameValue";
			this.lblNameValue.Size = new System.Drawing.Size(336, 23);
			this.lblNameValue.TabIndex = 1;
			this.lblNameValue.Text = " ";
			// 
			// lblNameText
			// 
			this.lblNameText.Location = new System.Drawing.Point(20, 19);
			this.lblNameText.Name = "lblNameText";
			this.lblNameText.Size = new System.Drawing.Size(100, 23);
			this.lblNameText.TabIndex = 0;
			this.lblNameText.Text = "Назва:";
			// 
			// UCOrgInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "UCOrgInfo";
			this.Size = new System.Drawing.Size(602, 401);
			this.MethodLoadDataCall += new EvreTix.Adm.UserAcc.Library.Interfaces.MethodLoadCall(this.UcOrgInfoMethodLoadDataCall);
			((System.ComponentModel.ISupportInitialize)(this.bsOrg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.orgDS1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
