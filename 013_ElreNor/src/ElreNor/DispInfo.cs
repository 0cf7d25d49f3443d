/*
 * Holds one dispatch entry: a dispatch id plus the plain method, getter and setter found for a
 * single member name.
 */
using System.Reflection;

namespace ElreNor
{
    internal class DispInfo
    {
        public MethodInfo MethInfo;
        public MethodInfo GetPropInfo;
        public MethodInfo PutPropInfo;

        public int DispId;

        public DispInfo(MethodInfo meth_info, MethodInfo getprop_info, MethodInfo putprop_info, int disp_id)
        {
            MethInfo = meth_info;
            GetPropInfo = getprop_info;
            PutPropInfo = putprop_info;
            DispId = disp_id;
        }
    }
}
