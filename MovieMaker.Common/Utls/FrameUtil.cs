namespace MovieMaker.Common.Utls
{
    /// <summary>
    /// Converts between frame counts and the timecode hh:mm:ss:ff at a fixed 25 fps, ff being the
    /// frame within its second.
    /// </summary>
    public class FrameUtil
    {
        private const int FrameRate = 25;

        /// <summary>
        /// e.g. 1551 gives "00:01:02:01".
        /// </summary>
        public static string ConvertToString(int frames)
        {
            int seconds = frames / FrameRate;
            return string.Format("{0:D2}:{1:D2}:{2:D2}:{3:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60, frames % FrameRate);
        }

        /// <summary>
        /// The inverse of ConvertToString; a text of any other shape gives 0.
        /// </summary>
        public static int ConvertToFrame(string timeCode)
        {
            string[] parts = timeCode.Split(':');
            if (parts.Length != 4 ||
                !int.TryParse(parts[0], out int h) || !int.TryParse(parts[1], out int m) ||
                !int.TryParse(parts[2], out int s) || !int.TryParse(parts[3], out int f))
            {
                return 0;
            }
            return (h * 3600 + m * 60 + s) * FrameRate + f;
        }
    }
}
