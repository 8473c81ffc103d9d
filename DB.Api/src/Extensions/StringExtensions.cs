using System;

namespace DB.Api.Extensions
{
    /// <summary>
    /// Defines new extension methods on the C# string type.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Returns true if the string is empty or null.
        /// </summary>
        /// <param name="str">A string.</param>
        /// <returns>True if the string is empty or null.</returns>
        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        /// <summary>
        /// Returns true if the string containts only whitespace characters or is null.
        /// </summary>
        /// <param name="str">A string.</param>
        /// <returns>True if the string containts only whitespace characters or is null.</returns>
        public static bool IsNullOrWhiteSpace(this string str)
        {
            return string.IsNullOrWhiteSpace(str);
        }

        /// <summary>
        /// Splits the string as a list. If the string is empty or null a blank string list is returned.
        /// </summary>
        public static string[] SplitOrEmpty(this string strList, char delim = ',')
        {
            // Returns a new empty array for null or "" input, whereas string.Split on "" would
            // give one empty element. Only an empty string is treated as empty: " " still splits
            // into {" "}.
            if (strList.IsNullOrEmpty()) return new string[] { };

            // Consecutive or trailing delimiters produce empty entries, so "a,,b," gives four
            // elements: "a", "", "b" and "".
            return strList.Split(delim);
        }
    }
}
