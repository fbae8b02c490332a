using System.IO;

namespace MovieMaker.Common.Utls
{
    public class PathUtils
    {
        /// <summary>
        /// The folder for temporary files under the user's temp folder; callers create it when
        /// missing.
        /// </summary>
        public static string TempFilesCachPath { get; } = Path.Combine(Path.GetTempPath(), "MovieMaker", "TempFiles");
    }
}
