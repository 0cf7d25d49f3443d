using System;

namespace miveno
{
    /// <summary>
    /// Carries only a message, with no inner exception.
    /// </summary>
    public class ExcelInteropException : Exception
    {
        public ExcelInteropException(string msg) : base(msg)
        {
        }
    }

    public class ExcelInterop
    {        
        public ExcelInterop()
        {            
        }
    }
}
