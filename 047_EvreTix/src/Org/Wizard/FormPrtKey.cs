/*
 * Defines a sortable key that orders by Part, then Group, then Form, reading each later field only
 * when all earlier ones tie; CharCode, FormName and DateEnd do not affect the order.
 */
using System;

namespace EvreTix.Org.Wizard
{
    internal class FormPrtKey : IComparable
    {
        public string CharCode { get; set; }
        public string FormName { get; set; }
        public DateTime DateEnd { get; set; }
        /// <summary>
        /// A null Part or Group sorts before any value, and two nulls tie and pass to the next
        /// field.
        /// </summary>
        public int? Part, Group;
        public long? Form;

        public int CompareTo(object obj)
        {
            FormPrtKey o = obj as FormPrtKey;
            int rc;
            // Part values are subtracted, so Part 2 against Part 5 yields -3, which puts this key
            // first.
            if (this.Part.HasValue && o.Part.HasValue)
                rc = this.Part.Value - o.Part.Value;
            else if (this.Part.HasValue && !o.Part.HasValue)
                rc = +1;
            else if (!this.Part.HasValue && o.Part.HasValue)
                rc = -1;
            else
                rc = 0;
            if (rc == 0)
            {
                if (this.Group.HasValue && o.Group.HasValue)
                    rc = this.Group.Value - o.Group.Value;
                else if (this.Group.HasValue && !o.Group.HasValue)
                    rc = +1;
                else if (!this.Group.HasValue && o.Group.HasValue)
                    rc = -1;
                else
                    rc = 0;
            }
            if (rc == 0)
            {
                // Form is a long and is compared with CompareTo, whose sign sets the order.
                if (this.Form.HasValue && o.Form.HasValue)
                    rc = this.Form.Value.CompareTo(o.Form.Value);
                else if (this.Form.HasValue && !o.Form.HasValue)
                    rc = +1;
                else if (!this.Form.HasValue && o.Form.HasValue)
                    rc = -1;
                else
                    rc = 0;
            }
            return rc;
        }
    }
}
