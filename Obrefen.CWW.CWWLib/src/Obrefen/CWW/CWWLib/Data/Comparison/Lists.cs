namespace Obrefen.CWW.CWWLib.Data.Comparison
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Comparisons of lists
    /// </summary>
    public class Lists
    {
        public delegate int ListMemberComparerOf<T>(T member1, T member2);

        /// <summary>
        /// This uses the default equality comparer, in order; two null lists count as equal and a
        /// single null list does not.
        /// </summary>
        public static bool ListsAreEqualOf<T>(IList<T> list1, IList<T> list2)
        {
            if (!ListsAreEqualExcludingMembersOf<T>(list1, list2))
                return false;
            return list1.SequenceEqual(list2);
        }

        /// <summary>
        /// The delegate must return 0 for equal members; the members are compared by position, so
        /// order matters.
        /// </summary>
        public static bool ListsAreEqualOf<T>(IList<T> list1, IList<T> list2, ListMemberComparerOf<T> memberComparisonDelegate)
        {
            if (!ListsAreEqualExcludingMembersOf<T>(list1, list2))
                return false;

            for (int i = 0; i < list1.Count; i++)
            {
                if (memberComparisonDelegate(list1[i], list2[i]) != 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// This decides the null, reference and count cases only; the members are left to the
        /// caller.
        /// </summary>
        private static bool ListsAreEqualExcludingMembersOf<T>(IList<T> list1, IList<T> list2)
        {
            if (list1 == null && list2 == null)
                return true;
            if (list1 == null || list2 == null)
                return false;
            // The same instance is equal to itself, though the callers still compare the members
            // after this returns true.
            if (ReferenceEquals(list1, list2))
                return true;
            if (list1.Count != list2.Count)
                return false;
            return true;
        }
    }
}
