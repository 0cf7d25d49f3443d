/*
 * An exception for data in a wrong format, with an empty-message default.
 */
using System;

namespace MELVILIA.DocEngine.OnScreen
{
    public class WrongDataFormatException : Exception
    {
        public WrongDataFormatException()
            : base("")
        { }
        public WrongDataFormatException(string message)
            : base(message)
        { }
    }
}
