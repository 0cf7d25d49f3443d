/*
 * Banner that shows the stored DPS registration limit sum and its date for the current firm,
 * through one lazily created shared instance. RefreshSum re-reads the model on every call, and
 * both the module's save path and RefreshNaklSum go through it. Clicking either label opens the
 * module tab and logs the launch.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using ZvitClientInterface;

namespace EvreTix.Nakl.RegLimitNds
{
	/// <summary>
	/// Відмображення реєстраційного ліміту у модулі "Документи"
	/// </summary>
	public partial class UCRegNdsLimitBanner : System.Windows.Forms.UserControl
	{
		private const string UAH_SUM = "{0:n} грн";
		private static UCRegNdsLimitBanner _Instance;

		private ZvitInterface.NdsRegLimit _NdsRegLimit;

		public static UCRegNdsLimitBanner RegNdsBanner
		{
			get { return _Instance ?? (_Instance = new UCRegNdsLimitBanner()); }
		}

		private UCRegNdsLimitBanner()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Оновлення показників банера
		/// </summary>
		/// <returns>Успішність оновлення</returns>
		public bool RefreshSum()
		{
            _NdsRegLimit = ZvitInterface.ObjHelper.GetNakl.GetNdsRegLimit(Client.Globals.CurrentFirm);

			// Without DfsRegInfo the date label is hidden and a placeholder replaces the sum.
			// Otherwise both texts come from resource format strings.
			if (_NdsRegLimit.DfsRegInfo == null)
			{
				lblDFSDate.Visible = false;
                lblDFSSum.Text = "Запит не відсилався!";
			}
			else
			{
				lblDFSDate.Visible = true;
				lblDFSSum.Text = string.Format(EvreTix.Properties.Resources.NdsLimitSum, _NdsRegLimit.DfsRegInfo.Sum);
				lblDFSDate.Text = string.Format(EvreTix.Properties.Resources.NdsLimitStan, _NdsRegLimit.DfsRegInfo.Date);
			}

			// Always reports true.
			return true;
		}

		private void lbl_Click(object sender, EventArgs e)
		{
            UCRegNdsLimit.RunWithEvent(true);
		}

		/// <summary>
		/// Оновлення банера після додавання/видалення/обчислення податків в накладній
		/// </summary>
		/// <param name="cardCode">Код додатку документа</param>
		public void RefreshNaklSum(long cardCode, bool? isNakl)
		{
            // Both arguments are ignored; any change simply re-reads the whole model.
            RefreshSum();
		}
	}
}
