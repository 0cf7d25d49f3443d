using System.Windows.Forms;
using MELVILIA.DocEngine;
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;

namespace MELVILIA.DocEngine.OnScreen
{
}
