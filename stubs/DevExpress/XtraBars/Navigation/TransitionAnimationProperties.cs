// A stand-in for the DevExpress library (DevExpress.XtraBars.Navigation): only what the suite calls.
namespace DevExpress.XtraBars.Navigation
{
    /// <summary>The pace of the animation between pages; the stand-in switches pages at once.</summary>
    public class TransitionAnimationProperties
    {
        public int FrameInterval { get; set; }
    }
}
