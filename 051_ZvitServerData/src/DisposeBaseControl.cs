/*
 * A WinForms UserControl base class that, when disposed, uses reflection to find the DbCommand and
 * DbDataAdapter objects held in its non-public instance fields and disposes them. Dispose disposes
 * the found commands first. It then disposes each adapter's commands and the adapter itself, and
 * last the control. Both scans are virtual, so a subclass can supply other lists.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;
using System.Windows.Forms;

namespace ZvitServerData
{
    public class DisposeBaseControl : UserControl
    {
        public DisposeBaseControl()
        {
        }
        protected override void Dispose(bool disposing)
        {
            // Runs only on explicit disposal, because during finalization other managed objects
            // must not be touched.
            if (disposing)
            {
                foreach (var cmd in ScanCommands)
                {
                    cmd.Dispose();
                }
                foreach (var ada in ScanAdapters)
                {
                    if (ada.SelectCommand != null)
                        ada.SelectCommand.Dispose();
                    if (ada.InsertCommand != null)
                        ada.InsertCommand.Dispose();
                    if (ada.UpdateCommand != null)
                        ada.UpdateCommand.Dispose();
                    if (ada.DeleteCommand != null)
                        ada.DeleteCommand.Dispose();
                    ada.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected virtual List<DbCommand> ScanCommands
        {
            get
            {
                var ret = new List<DbCommand>();
                // With these flags GetFields returns the runtime type's own non-public fields and
                // inherited protected or internal ones, but not private fields declared in base
                // classes.
                foreach (var fld in this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    // Walks up from the declared field type, so a DbCommand subclass matches but a
                    // field declared as object does not. The walk stops at Component or object,
                    // since nothing above DbCommand can match.
                    for (var typ = fld.FieldType; typ != null; typ = typ.BaseType)
                    {
                        if (typ == typeof(DbCommand))
                        {
                            var cmd = (DbCommand)fld.GetValue(this);
                            if (cmd == null)
                                break;
                            ret.Add(cmd);
                            break;
                        }
                        if (typ == typeof(System.ComponentModel.Component) || typ == typeof(object))
                            break;
                    }
                }
                return ret;
            }
        }
        protected virtual List<DbDataAdapter> ScanAdapters
        {
            get
            {
                var ret = new List<DbDataAdapter>();
                foreach (var fld in this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    for (var typ = fld.FieldType; typ != null; typ = typ.BaseType)
                    {
                        if (typ == typeof(DbDataAdapter))
                        {
                            var cmd = (DbDataAdapter)fld.GetValue(this);
                            if (cmd == null)
                                break;
                            ret.Add(cmd);
                            break;
                        }
                        if (typ == typeof(System.ComponentModel.Component) || typ == typeof(object))
                            break;
                    }
                }
                return ret;
            }
        }
    }
}
