/*
 * Contract for an item that starts, stops and resets, with an interval and a cancel flag.
 */
namespace EvreTix.CorrespondenceJournal
{
    internal interface IAutoItem
    {
        void Start();
        void Stop();
        void Reset();
        bool Canceled { get; }
        int Interval { get; set; }
    }
}
