/*
 * Turns a duration string into a frame count, adds one, and formats the result with FrameUtil for
 * display. It is one-way only.
 */
using MovieMaker.Common.Utls;
using System;
using System.Globalization;
using System.Windows.Data;

namespace MovieMaker.UICommon.Converters
{
    /// <summary>
    ///  将视频的原本长度的转化成0表示第一帧的情况
    /// </summary>
    public class TimeDurationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }
            // The frame count is incremented by one before formatting.
            var result = ConvertToFrame(value.ToString()) + 1;
            return FrameUtil.ConvertToString(result);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private int ConvertToFrame(string duration)
        {
            int result = 0;
            // Only a dot after the first character takes the manual path; strings without one go
            // straight to FrameUtil.
            if (duration.IndexOf('.') > 0)
            {
                //DURATION_FORMAT_FG = "00:00:00.00000"
                duration = duration.Split('.')[0];
            }
            else
            {
                return FrameUtil.ConvertToFrame(duration);
            }

            // The fractional part has been dropped, so sub-second precision is lost here.
            if (!string.IsNullOrEmpty(duration) && duration.Contains(":"))
            {
                string[] parameters = duration.Split(':');
                // Anything other than exactly three colon-separated parts yields 0 frames.
                if (parameters != null && parameters.Length == 3)
                {
                    // The rate is fixed at 25 fps: "00:01:02.50000" becomes "00:01:02", which is
                    // 62 s × 25 = 1550 frames, then 1551 after the +1. Non-numeric parts make
                    // int.Parse throw out of Convert.
                    double frameRate = 25;
                    int h = int.Parse(parameters[0]);
                    int m = int.Parse(parameters[1]);
                    int s = int.Parse(parameters[2]);

                    result = (int)((h * 3600 + m * 60 + s) * frameRate);
                }
            }
            return result;
        }
    }
}
