/*
 * Binds a TransitionType to a set of options. Each option passes its own type as the parameter and
 * is true when it matches the bound value. Checking an option writes that type back.
 */
using MovieMaker.Common.Utls;
using MovieMaker.Models.Model.EnumType;
using System;
using System.Globalization;
using System.Windows.Data;

namespace MovieMaker.UICommon.Converters
{
    /// <summary>
    /// 将转场类型的字符转化为布尔型（string-》bool）
    /// </summary>
    public class TransitionTypeToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
            {
                return false;
            }
            // Both sides are parsed by name or numeric string, so "Fade" and its integer value
            // compare equal; an unparsable side gives false.
            if (Enum.TryParse(value.ToString(), out TransitionType transitionType) &&
                Enum.TryParse(parameter.ToString(), out TransitionType curTransitionType))
            {
                //判断正在应用的转场类型与当前对比是否一致 一致返回true
                return transitionType == curTransitionType;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter == null || value == null)
            {
                return Binding.DoNothing;
            }
            // Unchecking an option leaves the source alone, so only the newly checked option sets
            // the value.
            if (!(bool)value)
            {
                return Binding.DoNothing;
            }
            // Enum.Parse throws if the parameter is not a TransitionType name or number.
            return Enum.Parse(typeof(TransitionType), parameter.ToString());
        }
    }
}
