namespace ZalreTec
{
    public static class MyExtensions
    {
        /// <summary>
        /// Substring with a 0-based start that clamps like VB's Mid instead of throwing: a start
        /// past the end gives "", a length running past the end gives the rest of the string, and
        /// a negative start or length counts as 0.
        /// </summary>
        public static string Substring2(this string s, int startIndex, int length)
        {
            if (string.IsNullOrEmpty(s))
                return "";
            if (startIndex < 0)
                startIndex = 0;
            if (length < 0 || startIndex >= s.Length)
                return "";
            if (length > s.Length - startIndex)
                length = s.Length - startIndex;
            return s.Substring(startIndex, length);
        }
    }
}
