/*
 * Shows three permission checkboxes for export, edit and delete inside a titled group box.
 * TitleText reads and writes the group box caption. The base class's MethodSetChBsCall, once
 * subscribed here, checks or clears every checkbox at once.
 */
#pragma warning disable 1591

using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using EvreTix.Adm.UserAcc.Library.Classes;
using Infragistics.Win.UltraWinEditors;


namespace EvreTix.Doc
{
    public partial class UCAccessGovQry : Adm.UserAcc.Library.Interfaces.CommonClass
    {
        public UCAccessGovQry()
        {
            InitializeComponent();
            // This runs after InitializeComponent because CbExport is created there. In
            // DOCFLOW_GOV_UA mode the export caption is replaced.
            if (Globals.InteropMode == PrgInteropMode.DOCFLOW_GOV_UA)
            {
                CbExport.Text = "Відправка (експорт, підписати, відправити)";                
            }
            MethodSetChBsCall += UCAccessGovQry_MethodSetCBsCall;
        }

        public override string TitleText
        {
            get
            {
                return ctrlTitle.Text;
            }
            set
            {
                ctrlTitle.Text = value;
            }
        }

        void UCAccessGovQry_MethodSetCBsCall(bool check)
        {
            // Only direct children of the group box are visited, so a checkbox nested in another
            // container would stay unchanged.
            foreach (object obj in ctrlTitle.Controls)
            {
                if (obj is UltraCheckEditor)
                {
                    ((UltraCheckEditor)obj).Checked = check;
                }
            }
        }
    }
}

#pragma warning restore 1591
