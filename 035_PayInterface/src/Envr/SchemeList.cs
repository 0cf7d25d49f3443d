/*
 * Serializable class with only an empty constructor.
 */
using System;

namespace PayInterface.Envr
{
    [Serializable]
    public class SchemeList
    {
        public SchemeList()
        {
        }
    }
}
