/*
 * Shows the send results in a details list, one row per message, with each row's image taken from
 * a two-element bitmap array: index 0 for success, index 1 for failure.
 */
using System.Windows.Forms;
using System.Drawing;
using ZvitInterface;
using ZvitClientInterface;

namespace EvreTix.RTFDoc
{
	public partial class RTFDocProcProto : FormZBase
	{
		Bitmap[] _Bitmaps = new Bitmap[ 2 ]{ Properties.Resources.doc_ok, Properties.Resources.doc_fail };
		
		public RTFDocProcProto()
		{
			InitializeComponent();
			CenterToScreen();
		}
		
		public void AddResMessage( string message, bool isSucceeded)
		{
			ulvRes.Items.Add( null, message ).Appearance.Image = isSucceeded ? _Bitmaps[ 0 ] : _Bitmaps[ 1 ];
		}

	}
}
