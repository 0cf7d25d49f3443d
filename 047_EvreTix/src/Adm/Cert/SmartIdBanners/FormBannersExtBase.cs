/*
 * Shows how many days remain on the certificate, read from
 * Client.Globals.CertExtInfo.CertDaysRemain, on a banner form. Derived forms call one of the two
 * SetNumbers overloads with their own controls. Both overloads pick the Ukrainian word for "day"
 * that agrees with the count. The three-argument overload also shows the count as two digit
 * images, drawn in red when 15 or fewer days remain.
 */
using System.Windows.Forms;
using EvreTix.Properties;
using ZvitClientInterface;

namespace EvreTix.Adm.Cert.SmartIdBanners {
    public class FormBannersExtBase : Form{

        /// <summary>
        /// Holds the count read by the single-label overload; the three-argument overload does not
        /// set it.
        /// </summary>
        private int _daysRemain;
        protected void SetNumbers(Label lblDays) { 
            int _certDays = Client.Globals.CertExtInfo.CertDaysRemain;
            _daysRemain = _certDays;
            // Endings 1 except 11 take the singular, endings 2 to 4 except 12 to 14 take the
            // second form, and all others take the third, so 21 gives "день", 22 gives "днi", and
            // 12 and 25 give "днiв".
            if ((_certDays % 10) == 1 && (_certDays % 100) != 11){
                lblDays.Text = "день";
            }else if ((_certDays % 10) <= 4 && (_certDays % 10) != 0){
                if ((_certDays % 100) < 11 || (_certDays % 100) > 14){
                    lblDays.Text = "днi";
                }else{
                    lblDays.Text = "днiв";
                }
            }else{
                lblDays.Text = "днiв";
            }
        }


        protected void SetNumbers(Label lblDays, PictureBox pbLeftNum, PictureBox pbRightNum){
            int _certDays = Client.Globals.CertExtInfo.CertDaysRemain;
            // Negative counts are clamped to zero here, so the remainder tests below only ever see
            // non-negative values.
            if (_certDays < 0) _certDays = 0;
            // A count of 15 gives red digits and 16 gives black.
            bool _red = _certDays <= 15;
            if ((_certDays % 10) == 1 && (_certDays % 100) != 11){
                lblDays.Text = "день";
            }else if ((_certDays % 10) <= 4 && (_certDays % 10) != 0){
                if ((_certDays % 100) < 11 || (_certDays % 100) > 14){
                    lblDays.Text = "днi";
                }else{
                    lblDays.Text = "днiв";
                }
            }else{
                lblDays.Text = "днiв";
            }
            // At zero the count and its word are hidden instead of being drawn.
            if (_certDays == 0){
                pbLeftNum.Visible = pbRightNum.Visible = lblDays.Visible = false;
            }else{
                // Padding makes single-digit counts two characters, so 7 becomes "07" and picks
                // LeftRed0 and RightRed7. A leading digit from 5 to 9 matches no case and leaves
                // the image as it was.
                switch (_certDays.ToString().PadLeft(2, '0')[0]){
                    case '0':
                        pbLeftNum.Image = Resources.LeftRed0;
                        break;
                    case '1':
                        // A leading '1' is red only for 10 to 15, since larger counts fail the
                        // threshold.
                        pbLeftNum.Image = _red ? Resources.LeftRed1 : Resources.LeftBlack1;
                        break;
                    case '2':
                        pbLeftNum.Image = Resources.LeftBlack2;
                        break;
                    case '3':
                        pbLeftNum.Image = Resources.LeftBlack3;
                        break;
                    case '4':
                        pbLeftNum.Image = Resources.LeftBlack4;
                        break;
                }
                // The units digit has both colours for every value, chosen by the same threshold.
                switch (_certDays.ToString().PadLeft(2, '0')[1]){
                    case '0':
                        pbRightNum.Image = _red ? Resources.RightRed0 : Resources.RightBlack0;
                        break;
                    case '1':
                        pbRightNum.Image = _red ? Resources.RightRed1 : Resources.RightBlack1;
                        break;
                    case '2':
                        pbRightNum.Image = _red ? Resources.RightRed2 : Resources.RightBlack2;
                        break;
                    case '3':
                        pbRightNum.Image = _red ? Resources.RightRed3 : Resources.RightBlack3;
                        break;
                    case '4':
                        pbRightNum.Image = _red ? Resources.RightRed4 : Resources.RightBlack4;
                        break;
                    case '5':
                        pbRightNum.Image = _red ? Resources.RightRed5 : Resources.RightBlack5;
                        break;
                    case '6':
                        pbRightNum.Image = _red ? Resources.RightRed6 : Resources.RightBlack6;
                        break;
                    case '7':
                        pbRightNum.Image = _red ? Resources.RightRed7 : Resources.RightBlack7;
                        break;
                    case '8':
                        pbRightNum.Image = _red ? Resources.RightRed8 : Resources.RightBlack8;
                        break;
                    case '9':
                        pbRightNum.Image = _red ? Resources.RightRed9 : Resources.RightBlack9;
                        break;
                }
            }
        }
    }
}
