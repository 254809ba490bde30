/*
 * Replaces only the first match: ReplaceFirst("a-b-b", "b", "c") gives "a-c-b"; text without a
 * match is returned unchanged.
 */
namespace DAL.Base
{
    public static class StringExtensionMethods
    {
        public static string ReplaceFirst(this string text, string search, string replace)
        {
            int pos = text.IndexOf(search);
            if (pos < 0)
            {
                return text;
            }
            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }
    }
}
