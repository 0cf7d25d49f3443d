/*
 * Zoom contract: write-only percent and visibility, plus a settable Infragistics track bar.
 */
using Infragistics.Win;


namespace MELVILIA.DocEngine.OnScreen {
    public interface IZoom {

        int Percent { set; }
        Infragistics.Win.UltraWinEditors.UltraTrackBar ZoomControl { set; get; }
        bool IsZoomVisible { set; }
    }
}
