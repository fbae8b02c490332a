/*
 * Rounds a numeric bound value to the number of decimals given as the converter parameter, and
 * does the same in both directions.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace MovieMaker.UICommon.Converters
{
    public class RoundNumberConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that does not parse as a double is passed through unchanged.
            if (value != null && double.TryParse(value.ToString(), out double number))
            {
                int roundNumber = 0;
                if (parameter != null)
                {
                    // A missing or non-numeric parameter leaves roundNumber at 0, so the value
                    // rounds to a whole number; digits outside 0 to 15 make Math.Round throw.
                    int.TryParse(parameter.ToString(), out roundNumber);
                }
                // Math.Round uses banker's rounding by default: "3.14159" with parameter "2" gives
                // 3.14, and "2.5" with no parameter gives 2.
                return Math.Round(number, roundNumber);
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && double.TryParse(value.ToString(), out double number))
            {
                int roundNumber = 0;
                if (parameter != null)
                {
                    int.TryParse(parameter.ToString(), out roundNumber);
                }
                return Math.Round(number, roundNumber);
            }
            return value;
        }
    }
}
