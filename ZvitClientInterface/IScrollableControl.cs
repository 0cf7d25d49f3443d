namespace ZvitClientInterface
{
    /// <summary>
    /// A view scrolled by scroll bars outside it: it reports its own scrolling through
    /// ScrollHandler and follows the bars through OnVscrolled and OnHscrolled.
    /// </summary>
    public interface IScrollableControl
    {
        InternalScrollingHandler ScrollHandler { get; set; }

        void OnVscrolled(int step, int scrollHeight);

        void OnHscrolled(int step, int scrollWidth);
    }
}
