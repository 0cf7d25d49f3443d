/*
 * Generic helpers that read a list from an offset and convert a value to an enum member only when
 * the enum defines that value.
 */
namespace MELVILIA.DocEngine
{
    using System.Collections.Generic;

    internal static class Extensions
    {
        public static IEnumerable<T> GetPositionedEnumerable<T>(this List<T> list, int pos)
        {
            for (var i = pos; i < list.Count; i++)
            {
                yield return list[i];
            }
        }

        public static bool TryParseEnum<T>(this object val, out T t)
        {
            t = default(T);
            if (!System.Enum.IsDefined(typeof(T), val))
                return false;
            // Parsing goes through ToString, so an underlying number or a member name both give
            // the matching member.
            t = (T)System.Enum.Parse(typeof(T), val.ToString());
            return true;
        }

        public static T ZLast<T>(this IList<T> list) //безопасно получаем последний элемент
        {
            if (list == null || list.Count == 0)
                return default(T);
            return list[list.Count - 1];
        }
    }
}
