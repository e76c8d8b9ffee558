using System;
using System.Linq;

namespace AutoActionsEditor
{
    public static class StringExtensions
    {
        /// <summary>
        /// Replaces one or more occurrences of a search string with the specified replace string.
        /// </summary>
        /// <param name="text">Text to modify.</param>
        /// <param name="searchFor">The string to search for.</param>
        /// <param name="replaceWith">The string to replace with.</param>
        /// <param name="replaceAll">If false, only the first occurrence is replaced.</param>
        /// <param name="ignoreCase">true to ignore case during the comparison; otherwise, false.</param>
        /// <returns>Resulting string from the replacement.</returns>
        /// <exception cref="System.ArgumentNullException">If the search string is null.</exception>
        /// <exception cref="System.ArgumentException">If replaceAll is true and the search string is empty.</exception>
        public static string Replace(
            this string text,
            string searchFor,
            string replaceWith,
            bool replaceAll,
            bool ignoreCase)
        {
            if (text == null) throw new ArgumentNullException("text");
            if (searchFor == null) throw new ArgumentNullException("searchFor");
            // A null replacement deletes the matches.
            if (replaceWith == null) replaceWith = "";
            // An empty search string matches at the start position on every pass, so with an empty
            // replacement the loop would never end. With replaceAll false, it inserts replaceWith
            // at the front.
            if (replaceAll && searchFor == "")
            {
                throw new ArgumentException("Search string cannot be empty when replaceAll is true");
            }
            int start = 0;
            do
            {
                int position = text.IndexOf(searchFor, start, ignoreCase
                    ? StringComparison.OrdinalIgnoreCase
                    : StringComparison.Ordinal);
                if (position < 0)
                {
                    return text;
                }
                text = text.Substring(0, position)
                    + replaceWith
                    + text.Substring(position + searchFor.Length);
                // The search resumes after the inserted text, so matches inside the replacement
                // are skipped: replacing every "a" with "ab" in "aa" gives "abab".
                start = position + replaceWith.Length;
            } while (replaceAll);
            return text;
        }
    }
}
