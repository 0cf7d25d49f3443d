/*
 * Serializable class with only an empty constructor.
 */
using System;

namespace PayInterface.Envr
{
    [Serializable]
    public class ExportList
    {
        public ExportList()
        {
        }
    }
}
