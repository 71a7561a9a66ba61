namespace WPLControlLib
{
    using System;
    using System.Collections.Generic;

    //
    // This class implements a set of methods for comparing strings.
    //
    internal class StringComparer : IEqualityComparer<String>
    {
        public bool Equals(string s1, string s2)
        {
            return String.Compare(s1, s2, true) == 0;
        }

        /// <summary>
        /// Hashes with the same current-culture, case-insensitive rule as Equals, so names that
        /// compare equal land in the same bucket.
        /// </summary>
        public int GetHashCode(string s)
        {
            return System.StringComparer.CurrentCultureIgnoreCase.GetHashCode(s);
        }
    }
}
