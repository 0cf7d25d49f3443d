/*
 * Maps upper-cased member names to one type's dispatch entries.
 */
using System.Collections.Generic;
using System.Reflection;

namespace ElreNor
{
    [DefaultMember("Item")]
    internal class TypeDispInfo: Dictionary<string, DispInfo>
    {
    }
}
