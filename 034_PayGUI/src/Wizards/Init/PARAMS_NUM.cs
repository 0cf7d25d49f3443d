/*
 * Numbers three parameters from 1, so profil is 1 and beginexp 3.
 */
using System.Windows.Forms;
using MELVILIA.Config;

namespace PayGUI.Wizards.Init
{
    public enum PARAMS_NUM { profil = 1, branch, beginexp };
}
