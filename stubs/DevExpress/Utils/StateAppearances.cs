// A stand-in for the DevExpress library (DevExpress.Utils): only what the suite calls.
namespace DevExpress.Utils
{
    /// <summary>The look of an element in each of its states.</summary>
    public class StateAppearances
    {
        public AppearanceObject Default { get; } = new AppearanceObject();

        public AppearanceObject Normal { get; } = new AppearanceObject();

        public AppearanceObject Hovered { get; } = new AppearanceObject();

        public AppearanceObject Pressed { get; } = new AppearanceObject();

        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
}
