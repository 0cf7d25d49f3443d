// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.SplitterDragCompletedEventHandler): only the members the project calls.
namespace Infragistics.Win.Misc
{
    public delegate void SplitterDragCompletedEventHandler(object sender, SplitterDragCompletedEventArgs e);
}
