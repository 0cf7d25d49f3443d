using System;
using System.Collections.Generic;

namespace EvreTix.Spr.EconomicUnits
{
    public partial class FormEconomUnits
    {
        private void umeAREA_SQM_ValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(umeAREA_SQM.Text))
            {

                CurrentView["AREA_SQM"] = umeAREA_SQM.Text;
            }
            else
            {
                CurrentView["AREA_SQM"] = DBNull.Value;
            }
        }
        private void umeAREA_HECT_ValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(umeAREA_HECT.Text))
            {
                CurrentView["AREA_HECT"] = umeAREA_HECT.Text;
            }
            else
            {
                CurrentView["AREA_HECT"] = DBNull.Value;
            }
        }

        private void udteDATEREGISTR_ValueChanged(object sender, EventArgs e)
        {
            if (udteDATEREGISTR.Value != null)
            {
                CurrentView["DATEREGISTR"] = udteDATEREGISTR.Value;
            }
            else
            {
                CurrentView["DATEREGISTR"] = DBNull.Value;
            }
        }

        private void udteDATEBASEDOC_ValueChanged(object sender, EventArgs e)
        {
            if (udteDATEBASEDOC.Value != null)
            {
                CurrentView["DATEBASEDOC"] = udteDATEBASEDOC.Value;
            }
            else
            {
                CurrentView["DATEBASEDOC"] = DBNull.Value;
            }
        }

        private void udteDATEENDRENT_ValueChanged(object sender, EventArgs e)
        {
            if (udteDATEENDRENT.Value != null)
            {
                CurrentView["DATEENDRENT"] = udteDATEENDRENT.Value;
            }
            else
            {
                CurrentView["DATEENDRENT"] = DBNull.Value;
            }
        }

        private void utxtKONTRORG_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {

            if (e.Button.Key == "show")
            {
                string selVal = string.Empty;
                if (CurrentView["TAXINSPNUM"] != DBNull.Value) selVal = CurrentView["TAXINSPNUM"].ToString();
                Dictionary<string, object> result = FormZvitSpr.GetRecord("HBTAXINSP", selVal);
                if (result.Count > 1)
                {
                    string code = result["NUM"].ToString();
                    string name = result["NAME"].ToString();
                    CurrentView["TAXINSPNUM"] = code;
                    utxtKONTRORG.Text = name;
                }
            }
            else
            {
                utxtKONTRORG.Text = string.Empty;
                CurrentView["TAXINSPNUM"] = DBNull.Value;
            }
        }

        private void umeSHARERIL_ValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(umeSHARERIL.Text))
            {

                CurrentView["SHARERIL"] = umeSHARERIL.Text;
            }
            else
            {
                CurrentView["SHARERIL"] = DBNull.Value;
            }
        }

        private void umeCARRIEDAREA_ValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(umeCARRIEDAREA.Text))
            {

                CurrentView["CARRIEDAREA"] = umeCARRIEDAREA.Text;
            }
            else
            {
                CurrentView["CARRIEDAREA"] = DBNull.Value;
            }
        }

        private void umeNOTCARRIED_ValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(umeNOTCARRIED.Text))
            {

                CurrentView["NOTCARRIED"] = umeNOTCARRIED.Text;
            }
            else
            {
                CurrentView["NOTCARRIED"] = DBNull.Value;
            }
        }

        private void dtDATEREGISTROWNER_ValueChanged(object sender, EventArgs e)
        {
            if (dtDATEREGISTROWNER.Value != null)
            {
                CurrentView["DATEREGISTROWNER"] = dtDATEREGISTROWNER.Value;
            }
            else
            {
                CurrentView["DATEREGISTROWNER"] = DBNull.Value;
            }
        }

        private void dtDATETERMINOWNER_ValueChanged(object sender, EventArgs e)
        {
            if (dtDATETERMINOWNER.Value != null)
            {
                CurrentView["DATETERMINOWNER"] = dtDATETERMINOWNER.Value;
            }
            else
            {
                CurrentView["DATETERMINOWNER"] = DBNull.Value;
            }
        }

        private void utxtSIZEOWNER_ValueChanged(object sender, EventArgs e)
        {
            if (utxtSIZEOWNER.Value != null)
            {

                CurrentView["SIZEOWNER"] = utxtSIZEOWNER.Value;
            }
            else
            {
                CurrentView["SIZEOWNER"] = DBNull.Value;
            }
        }

        private void umeAREA_TAX_ValueChanged(object sender, EventArgs e)
        {
            if (umeAREA_TAX.Value != null)
            {

                CurrentView["AREA_TAX"] = umeAREA_TAX.Value;
            }
            else
            {
                CurrentView["AREA_TAX"] = DBNull.Value;
            }
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
