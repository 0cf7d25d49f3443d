/*
 * Writes diagnostic text and recursive reflection dumps of objects to MELVILIA.Config.Logger as
 * errors. Each entry is tagged with the calling method's name, the managed thread id and a line
 * number passed in by the caller. DumpObject collects its text in a StringBuilder through
 * DumpObjectToLog. DumpObjectToLog walks collections item by item and other non-System types
 * member by member, indenting by depth and stopping past depth 5.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing.Design;
using System.Text;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace EvreTix
{
    class TH
    {
        /// <summary>
        /// NoInlining keeps this method as its own stack frame, so GetFrame(1) refers to the real
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteMessage(int lineNum, string message)
        {
            StackTrace trace = new StackTrace(0);
            // Frame 0 is this method and frame 1 its caller, giving text such as
            // "<>Load@7line[42]='text'".
            MELVILIA.Config.Logger.LogError("TH.WriteMessage", "<>" + trace.GetFrame(1).GetMethod().Name + "@" + Thread.CurrentThread.ManagedThreadId.ToString() + "line[" + lineNum.ToString() + "]='" + message + "'");
        }

        public static void DumpObject(int lineNum, object val)
        {

            // A null value logs nothing at all.
            if (val != null)
            {
                StringBuilder log = new StringBuilder();
                DumpObjectToLog(log, val, 0);
                StackTrace trace = new StackTrace(0);
                MELVILIA.Config.Logger.LogError("TH.DumpObject", "<>" + trace.GetFrame(1).GetMethod().Name + "@" + Thread.CurrentThread.ManagedThreadId.ToString() + "line[" + lineNum.ToString() + "]" + "='''" + Environment.NewLine + log.ToString() + Environment.NewLine + "'''");
            }
        }

        static private void DumpObjectToLog(StringBuilder log, object o, int depth)
        {
            // Depth starts at 0, so levels 0 through 5 are written and anything deeper adds
            // nothing.
            if (depth > 5)
            {
                return;
            }

            Type type = o.GetType();

            // special case for collections
            if (o is ICollection)
            {
                foreach (object item in (ICollection)o)
                {
                    if (item != null)
                    {
                        // Items of types whose full name starts with "System" are written with
                        // ToString on their own unindented line; other items are expanded member
                        // by member.
                        if (item.GetType().FullName.StartsWith("System"))
                        {
                            log.AppendLine(item == null ? "NULL" : item.ToString());
                        }
                        else
                        {
                            // Collection items are dumped at depth + 1, so nested collections
                            // count toward the depth limit.
                            DumpObjectToLog(log, item, depth + 1);
                        }
                    }
                }
            }
            else
            {
                // A non-collection System type adds nothing here, since its ToString text was
                // already written by the caller.
                if (!type.FullName.StartsWith("System"))
                {
                    // GetMembers without flags returns public members only, and every member gets
                    // a line, so members that are not read, such as ordinary methods, show
                    // "=NULL".
                    foreach (MemberInfo member in type.GetMembers())
                    {
                        object val = null;
                        if (member is System.Reflection.FieldInfo)
                        {
                            System.Reflection.FieldInfo f = (System.Reflection.FieldInfo)member;
                            if (f.IsStatic)
                            {
                                // skip statics
                                continue;
                            }
                            // A read that throws is ignored, leaving val null so the line shows
                            // NULL.
                            try
                            {
                                val = f.GetValue(o);
                            }
                            catch { }
                        }
                        else if (member is System.Reflection.PropertyInfo)
                        {
                            System.Reflection.PropertyInfo p = (System.Reflection.PropertyInfo)member;
                            if (!p.Name.StartsWith("set_"))
                            {
                                try
                                {
                                    val = p.GetValue(o, null);
                                }
                                catch { }
                            }
                        }
                        else if (member is System.Reflection.MethodInfo)
                        {
                            // Property getters also appear as get_ methods, so a property's value
                            // is read through both the property and its getter method.
                            if (member.Name.StartsWith("get_"))
                            {
                                try
                                {
                                    val = ((System.Reflection.MethodInfo)member).Invoke(o, null);
                                }
                                catch { }
                            }
                        }
                        // One dash per depth level, so a member at depth 2 prints as
                        // "--Name=value".
                        log.Append('-', depth);
                        log.Append(member.Name);
                        log.Append('=');
                        log.Append(val == null ? "NULL" : val.ToString());
                        log.AppendLine();

                        if (val != null)
                        {
                            // Enum values are not expanded; other values recurse at depth + 1,
                            // where System types add nothing unless they are collections.
                            if (!val.GetType().IsEnum)
                            {
                                DumpObjectToLog(log, val, depth + 1);
                            }
                        }

                    }
                }

            }
        }

    }

}
