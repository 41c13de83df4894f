using System;

namespace fensaren.JALVEVO.Integration.CommonLib.Extension
{
    /// <summary>
    /// Extension class for quickly matching strings against wildcard patterns.
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// just simple case-insensitive match.
        /// * as a wildcard in a pattern.
        /// </summary>
        /// <param name="pattern">pattern to match, where * matches any characters</param>
        /// <param name="value">string to compare with the pattern</param>
        /// <returns></returns>
        public static bool Match(this string pattern, string value)
        {
            // Plain equality is checked first, so identical strings match before any lowercasing
            // or recursion.
            if (pattern == value)
                return true;

            // A lone "*" on either side matches anything, including an empty string.
            if (pattern == "*" || value == "*")
                return true;

            if (pattern.Length == 0)
                return (value.Length == 0);
            if (value.Length == 0)
                return false;

            pattern = pattern.ToLower();
            value = value.ToLower();

            // A leading "*" tries the rest of the pattern against every suffix of value. For
            // example, "a*c" matches "abbc".
            if (pattern[0] == '*')
            {
                for (int i = 0; i < value.Length; i++)
                {
                    if (Match(pattern.Substring(1), value.Substring(i)))
                        return true;
                }
                return false;
            }
            // Value may carry wildcards too, so matching works in both directions.
            if (value[0] == '*')
            {
                for (int i = 0; i < pattern.Length; i++)
                {
                    if (Match(pattern.Substring(i), value.Substring(1)))
                        return true;
                }
                return false;
            }

            return (pattern[0] == value[0] && Match(pattern.Substring(1), value.Substring(1)));
        }

        /// <summary>
        /// Indent entire string tabs by totally of count value.
        /// </summary>
        /// <param name="thisValue">this System.String value to indent with.</param>
        /// <param name="count">total amount to indent with.</param>
        /// <returns>format of thisValue with indented format.</returns>
        public static string Indent(this string thisValue, int count)
        {
            // Adds count tab characters in front of the value. A count of zero leaves it
            // unchanged, and a negative count makes PadLeft throw.
            return String.Empty.PadLeft(count, '\t') + thisValue;
        }
    }

}
