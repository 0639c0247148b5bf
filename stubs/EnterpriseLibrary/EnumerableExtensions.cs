// Stand-in for Microsoft Enterprise Library Common (not served by any package registry here):
// the ForEach extension of Common.Utility that the library calls on its collections.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Common
{
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Utility
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            foreach (T item in sequence)
            {
                action(item);
            }
        }
    }
}
