using System.Resources;

namespace MovieMaker.Translation
{
    public static class LanguageExtend
    {
        private static readonly ResourceManager Strings =
            new ResourceManager("MovieMaker.Translation.Strings", typeof(LanguageExtend).Assembly);

        /// <summary>
        /// Returns the text for the key from the string table, or the key itself where the table
        /// has no entry.
        /// </summary>
        public static string _T(string key)
        {
            return Strings.GetString(key) ?? key;
        }
    }
}
