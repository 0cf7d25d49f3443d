/*
 * Decides a condition between two values, selected by a TOperation code, and returns true or
 * false. IsExecute dispatches to one helper per operation, and its integer overload casts the code
 * to the enum and delegates. Each helper first handles null and DBNull, then compares only short,
 * Int32, Int64, double, string and DateTime values. The comparison helpers also need both operands
 * to have the same runtime type, while setval and not_setval read the second value only for dates.
 * The class keeps no state, so the methods can be called in any order.
 */
using System;

namespace PayInterface.Envr {
    /// <summary>Операции со значениями</summary>
    [Serializable]
    public class Operations {
        
        /// <summary>Проверка условия</summary>
        public bool IsExecute(TOperation oper, object obj1, object obj2) {
            // Result starts as true, so a code that matches no case (possible through the int
            // overload) makes the condition count as met.
            bool result = true;
            switch (oper) {
                case TOperation.EQUALLY:
                    result = equal(obj1, obj2);
                    break;
                case TOperation.NOT_EQUALLY:
                    result = not_equal(obj1, obj2);
                    break;
                case TOperation.ABOVE:
                    result = above(obj1, obj2);
                    break;
                case TOperation.ABOVE_EQ:
                    result = above_eq(obj1, obj2);
                    break;
                case TOperation.LESS:
                    result = less(obj1, obj2);
                    break;
                case TOperation.LESS_EQ:
                    result = less_eq(obj1, obj2);
                    break;
                case TOperation.SET:
                    result = setval(obj1, obj2);
                    break;
                case TOperation.NOT_SET:
                    result = not_setval(obj1, obj2);
                    break;
            }
            
            return result;
        }


        /// <summary>Проверка условия</summary>
        public bool IsExecute(int oper, object obj1, object obj2) {
            // The cast accepts any int without a range check; values with no matching member reach
            // the switch and get the default true.
            return IsExecute((PayInterface.Envr.TOperation)oper, obj1, obj2);
        }


        /// <summary>Равенство</summary>
        public bool equal(object obj1, object obj2) {
            bool result = false;

            // Two missing values (null or DBNull) are equal; one missing and one present are not.
            if ((obj1 == null) || (obj1 == DBNull.Value)) {            // первый NULL
                if ((obj2 == null) || (obj2 == DBNull.Value))          // второй NULL
                    return true;
                else
                    return false;
            }

            // A DBNull second value fails here because its type differs. Mixed numeric types also
            // give false, e.g. short 5 against int 5, because no conversion is made.
            if ((obj2 == null) || (obj1.GetType() != obj2.GetType()))
                return result;

            Type typ = obj1.GetType();

            // Strings are compared after trimming and upper-casing, so " abc" equals "ABC";
            // doubles use exact equality.
            if (typ == typeof(short))
                result = ((short)obj1) == ((short)obj2);

            else if (typ == typeof(Int32))
                result = ((Int32)obj1) == ((Int32)obj2);

            else if (typ == typeof(Int64))
                result = ((Int64)obj1) == ((Int64)obj2);

            else if (typ == typeof(double))
                result = ((double)obj1) == ((double)obj2);

            else if (typ == typeof(string))
                result = (obj1.ToString().Trim().ToUpper() == obj2.ToString().Trim().ToUpper());

            else if (typ == typeof(DateTime))
                result = ((DateTime)obj1) == ((DateTime)obj2);

            // Any type not listed above, such as decimal or bool, reaches here as false.
            return result;
        }


        /// <summary>Неравенство</summary>
        public bool not_equal(object obj1, object obj2) {
            bool result = false;

            // Mirrors equal: both missing gives false, exactly one missing gives true.
            if ((obj1 == null) || (obj1 == DBNull.Value)) {            // первый NULL
                if ((obj2 == null) || (obj2 == DBNull.Value))          // второй NULL
                    return false;
                else
                    return true;
            }

            // Only a null second value counts as unequal here; a DBNull second value goes on to
            // the type check below and yields false.
            if (obj2 == null)
                return true;

            // Different runtime types return false rather than true, so int 5 against long 6 is
            // not reported as unequal.
            if (obj1.GetType() != obj2.GetType())
                return result;

            Type typ = obj1.GetType();

            if (typ == typeof(short))
                result = ((short)obj1) != ((short)obj2);

            else if (typ == typeof(Int32))
                result = ((Int32)obj1) != ((Int32)obj2);

            else if (typ == typeof(Int64))
                result = ((Int64)obj1) != ((Int64)obj2);

            else if (typ == typeof(double))
                result = ((double)obj1) != ((double)obj2);

            else if (typ == typeof(string))
                result = (obj1.ToString().Trim().ToUpper() != obj2.ToString().Trim().ToUpper());

            else if (typ == typeof(DateTime))
                result = ((DateTime)obj1) != ((DateTime)obj2);

            return result;
        }


        /// <summary>Больше</summary>
        public bool above(object obj1, object obj2) {
            bool result = false;

            // A missing first value counts as greater than any present second value, and two
            // missing values give false; above_eq, less and less_eq follow the same rule.
            if ((obj1 == null) || (obj1 == DBNull.Value)) {            // первый NULL
                if ((obj2 == null) || (obj2 == DBNull.Value))          // второй NULL
                    return false;
                else
                    return true;
            }

            if ((obj2 == null) || (obj1.GetType() != obj2.GetType()))
                return result;

            Type typ = obj1.GetType();

            // Strings are ordered by trimmed length, not alphabetically: "zz" against "abc" gives
            // false because 2 < 3, and " ab " against "a" gives true.
            if (typ == typeof(short))
                result = ((short)obj1) > ((short)obj2);

            else if (typ == typeof(Int32))
                result = ((Int32)obj1) > ((Int32)obj2);

            else if (typ == typeof(Int64))
                result = ((Int64)obj1) > ((Int64)obj2);

            else if (typ == typeof(double))
                result = ((double)obj1) > ((double)obj2);

            else if (typ == typeof(string))
                result = obj1.ToString().Trim().Length > obj2.ToString().Trim().Length;

            else if (typ == typeof(DateTime))
                result = ((DateTime)obj1) > ((DateTime)obj2);

            return result;
        }


        /// <summary>Больше = </summary>
        public bool above_eq(object obj1, object obj2) {
            bool result = false;

            // Both missing gives false here, although equal treats two missing values as equal, so
            // above_eq(null, null) and equal(null, null) disagree.
            if ((obj1 == null) || (obj1 == DBNull.Value)) {            // первый NULL
                if ((obj2 == null) || (obj2 == DBNull.Value))          // второй NULL
                    return false;
                else
                    return true;
            }

            if ((obj2 == null) || (obj1.GetType() != obj2.GetType()))
                return result;

            Type typ = obj1.GetType();

            if (typ == typeof(short))
                result = ((short)obj1) >= ((short)obj2);

            else if (typ == typeof(Int32))
                result = ((Int32)obj1) >= ((Int32)obj2);

            else if (typ == typeof(Int64))
                result = ((Int64)obj1) >= ((Int64)obj2);

            else if (typ == typeof(double))
                result = ((double)obj1) >= ((double)obj2);

            else if (typ == typeof(string))
                result = obj1.ToString().Trim().Length >= obj2.ToString().Trim().Length;

            else if (typ == typeof(DateTime))
                result = ((DateTime)obj1) >= ((DateTime)obj2);

            return result;
        }


        /// <summary>Меньше</summary>
        public bool less(object obj1, object obj2) {
            bool result = false;

            // A missing first value also returns true here, so less(null, 5) and above(null, 5)
            // are both true.
            if ((obj1 == null) || (obj1 == DBNull.Value)) {            // первый NULL
                if ((obj2 == null) || (obj2 == DBNull.Value))          // второй NULL
                    return false;
                else
                    return true;
            }

            if ((obj2 == null) || (obj1.GetType() != obj2.GetType()))
                return result;

            Type typ = obj1.GetType();

            if (typ == typeof(short))
                result = ((short)obj1) < ((short)obj2);

            else if (typ == typeof(Int32))
                result = ((Int32)obj1) < ((Int32)obj2);

            else if (typ == typeof(Int64))
                result = ((Int64)obj1) < ((Int64)obj2);

            else if (typ == typeof(double))
                result = ((double)obj1) < ((double)obj2);

            else if (typ == typeof(string))
                result = obj1.ToString().Trim().Length < obj2.ToString().Trim().Length;

            else if (typ == typeof(DateTime))
                result = ((DateTime)obj1) < ((DateTime)obj2);

            return result;
        }


        /// <summary>Меньше = </summary>
        public bool less_eq(object obj1, object obj2) {
            bool result = false;

            if ((obj1 == null) || (obj1 == DBNull.Value)) {            // первый NULL
                if ((obj2 == null) || (obj2 == DBNull.Value))          // второй NULL
                    return false;
                else
                    return true;
            }

            if ((obj2 == null) || (obj1.GetType() != obj2.GetType()))
                return result;

            Type typ = obj1.GetType();

            // As in less, strings are compared by trimmed length, so "ab" <= "xy" is true for any
            // two-character strings.
            if (typ == typeof(short))
                result = ((short)obj1) <= ((short)obj2);

            else if (typ == typeof(Int32))
                result = ((Int32)obj1) <= ((Int32)obj2);

            else if (typ == typeof(Int64))
                result = ((Int64)obj1) <= ((Int64)obj2);

            else if (typ == typeof(double))
                result = ((double)obj1) <= ((double)obj2);

            else if (typ == typeof(string))
                result = obj1.ToString().Trim().Length <= obj2.ToString().Trim().Length;

            else if (typ == typeof(DateTime))
                result = ((DateTime)obj1) <= ((DateTime)obj2);

            return result;
        }


        /// <summary>Значение задано</summary>
        public bool setval(object obj1, object obj2) {
            // The second value matters only in the DateTime branch; for other types it is ignored.
            bool result = false;

            if ((obj1 == null) || (obj1 == DBNull.Value)) {            // первый NULL
                return false;
            }

            Type typ = obj1.GetType();

            // Numbers count as set when non-zero, strings when they contain a non-whitespace
            // character; unlisted types stay false.
            if (typ == typeof(short))
                result = ((short)obj1) != 0;

            else if (typ == typeof(Int32))
                result = ((Int32)obj1) != 0;

            else if (typ == typeof(Int64))
                result = ((Int64)obj1) != 0;

            else if (typ == typeof(double))
                result = ((double)obj1) != 0;

            else if (typ == typeof(string))
                result = !string.IsNullOrEmpty(obj1.ToString().Trim());

            else if (typ == typeof(DateTime)) {
                // MinValue counts as unset. With no usable second value (missing or of another
                // type) any other date is set; otherwise the date is set only when obj2 is
                // strictly later than obj1, so equal dates give false.
                if ((DateTime)obj1 == DateTime.MinValue)
                    result = false;
                else if ((obj2 == null) || (obj2 == DBNull.Value))
                    result = true;
                else if (obj2.GetType() != typ)
                    result = true;
                else
                    result = (DateTime)obj2 > (DateTime)obj1;
            }

            return result;
        }


        /// <summary>Значение не задано</summary>
        public bool not_setval(object obj1, object obj2) {
            bool result = false;
            // Computed before the null check; for DBNull it holds the DBNull type, but that branch
            // returns before typ is used.
            Type typ = (obj1 != null) ? obj1.GetType() : null;

            // A missing first value counts as unset unless a DateTime second value is present, in
            // which case the result is false.
            if ((obj1 == null) || (obj1 == DBNull.Value)) {            // первый NULL
                if ((obj2 != null) && (obj2 != DBNull.Value) && (obj2.GetType() == typeof(DateTime)))
                    return false;
                else
                    return true;
            }

            // Zero numbers and empty or whitespace strings are unset. An unlisted type leaves
            // result false, so for such a value both setval and not_setval return false.
            if (typ == typeof(short))
                result = ((short)obj1) == 0;

            else if (typ == typeof(Int32))
                result = ((Int32)obj1) == 0;

            else if (typ == typeof(Int64))
                result = ((Int64)obj1) == 0;

            else if (typ == typeof(double))
                result = ((double)obj1) == 0;

            else if (typ == typeof(string))
                result = string.IsNullOrEmpty(obj1.ToString().Trim());

            else if (typ == typeof(DateTime))
                if ((obj2 == null) || (obj2 == DBNull.Value) || (obj2.GetType() != typ))
                    result = ((DateTime)obj1 == DateTime.MinValue);
                else
                    result = (DateTime)obj2 < (DateTime)obj1;

            // With a usable DateTime second value the result is obj2 < obj1; equal dates therefore
            // make both not_setval and setval false.
            return result;
        }
    }
}
