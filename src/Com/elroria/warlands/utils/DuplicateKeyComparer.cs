/*
 * A comparer that never reports equality, so sorted collections accept duplicate keys; an equal
 * key compares as greater.
 */
using System;
using System.Collections.Generic;

namespace com.elroria.warlands.utils
{
    public class DuplicateKeyComparer<TKey> : IComparer<TKey> where TKey : IComparable<TKey>
    {
        public int Compare(TKey x, TKey y)
        {
            int result = x.CompareTo(y);

            if (result == 0)
                return 1;
            return result;
        }
    }
}
