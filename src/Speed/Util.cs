// Written here from its callers in SpeedSearch: a replacement for the maker's Speed framework,
// which is not available. Only the members that SpeedSearch calls.
using System;
using System.Collections.Generic;

namespace Speed
{
    public static class StringUtil
    {
        public static string Concat(string[] values, string separator)
        {
            return string.Join(separator, values);
        }
    }

    public static class Conv
    {
        /// <summary>
        /// False for null, DBNull and blank text.
        /// </summary>
        public static bool HasData(object value)
        {
            return value != null && !(value is DBNull) && !string.IsNullOrWhiteSpace(value.ToString());
        }

        public static int ToInt32(object value)
        {
            return HasData(value) ? Convert.ToInt32(value) : 0;
        }

        public static string ToString(object value)
        {
            return value == null || value is DBNull ? null : value.ToString();
        }
    }

    public static class EnumerableExtensions
    {
        /// <summary>
        /// Each key with the list of the items that have it, in their order.
        /// </summary>
        public static Dictionary<TKey, List<T>> GroupByToDictionary<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector)
        {
            var dic = new Dictionary<TKey, List<T>>();
            foreach (var item in items)
            {
                var key = keySelector(item);
                List<T> list;
                if (!dic.TryGetValue(key, out list))
                {
                    dic.Add(key, list = new List<T>());
                }
                list.Add(item);
            }
            return dic;
        }
    }
}
