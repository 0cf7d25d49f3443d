// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.AnimationSpeed): only the members the project calls.
namespace Infragistics.Win.UltraWinDock
{
    public enum AnimationSpeed
    {
        Slow,
        StandardSpeed,
        StandardSpeedPlus5,
    }
}
