// Stand-in for the maker's MfCommon.Extensions collection helpers (the original framework can't be had).
using System;
using System.Collections.Generic;

namespace MfCommon.Extensions
{
    public static class MfCommonExtensions
    {
        /// <summary>The first element matching, or default; a plain loop.</summary>
        public static T FindNoLinq<T>(this IList<T> list, Func<T, bool> match)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (match(list[i])) return list[i];
            }
            return default(T);
        }
    }
}
