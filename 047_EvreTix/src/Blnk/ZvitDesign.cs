/*
 * Opens a form design for a form code by loading the design library at run time and calling its
 * entry method through reflection. The library is loaded from the running assembly's folder, with
 * an already loaded copy as the fallback; load and call errors are logged, not thrown.
 */
using System;
using System.Reflection;
using MELVILIA.Config; // for error

using ZvitInterface;

using ZvitClientInterface;

namespace EvreTix.Blnk
{
    public class ZvitDesign
    {
        public static void OpenDesign(int form_code)
        {
            // IntPtr.Size is 4 only in a 32-bit process; otherwise a message is shown and nothing
            // is opened.
            if (IntPtr.Size != 4) // не 32 bits
            {
                MsgBox.Show("32 only");                
                return;
            }
            string dll_name = "ZvitTIGRDsg.dll";
            string class_name = "ZvitTIGRDsg" + ".ZvitDsg";
            string method_name = "OpenFormDsg";
            BindingFlags method_type = BindingFlags.InvokeMethod;
            object[] parameters = {form_code};
            Assembly asmbly = null;
            Exception load_error = null;

            // The path is built beside the executing assembly, not from the working directory.
            string p = System.IO.Path.GetDirectoryName(
                       System.Reflection.Assembly.GetExecutingAssembly().Location);
            p = System.IO.Path.Combine(p, dll_name);
            try
            {
                asmbly = Assembly.LoadFrom(p);
            }
            catch (Exception ex)
            {
                // Kept so it is logged only if the fallback search also finds nothing.
                load_error = ex;
                // if already loaded
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    // File names are compared case-insensitively by upper-casing both.
                    if (System.IO.Path.GetFileName(a.Location).ToUpper() == dll_name.ToUpper())
                    {
                        asmbly = a;
                        break;
                    }
                }
            }

            // check if assembly was loaded
            if (asmbly == null)
            {
                if (load_error != null)
                    Logger.LogException(load_error);
                return;
            }

            // find type
            try
            {
                // GetType returns null for a missing type, and then nothing is invoked or logged.
                Type c = asmbly.GetType(class_name);

                // if found, invoke it
                if (c != null)
                {
                    // The target is null, so OpenFormDsg must be static; form_code is its only
                    // argument.
                    c.InvokeMember(method_name, method_type, null, null, parameters);
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
    }
}
