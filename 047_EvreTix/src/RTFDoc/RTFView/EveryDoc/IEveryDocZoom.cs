/*
 * Declares a contract exposing a readable, writable floating-point Zoom value.
 */
namespace EvreTix.RTFDoc.RTFView.EveryDoc
{
    interface IEveryDocZoom
    {
        float Zoom
        {
            get;
            set;
        }
    }
}
