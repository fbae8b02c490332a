/*
 * Turns a bound file path into an ImageSource for an Image. If ImageSourceUtil reports an existing
 * thumbnail for the path, the thumbnail is loaded instead of the original and then deleted. Any
 * failure leaves the binding unset.
 */
using MovieMaker.Common.Utls;
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace MovieMaker.UICommon.Converters
{
    /// <summary>
    /// データをBitmapconvert后传入image.source
    /// </summary>
    public class MetaImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ImageSource metaImage = null;
            // Null, UnsetValue and empty strings skip loading and fall through to UnsetValue.
            if (value != null && value != DependencyProperty.UnsetValue&& value.ToString() != "")
            {
                string path = value.ToString();
                try
                {
                    string thumbPath = ImageSourceUtil.GetThumbImage(path);
                    if (File.Exists(thumbPath))
                    {
                        path = thumbPath;
                    }
                    metaImage = ImageSourceUtil.GetImageSource(path);
                    // The thumbnail file is removed only after GetImageSource has loaded it.
                    File.Delete(thumbPath);
                }
                catch (Exception)
                {

                }
            }
            if (metaImage != null)
            {
                return metaImage;
            }
            else
            {
                // Returning UnsetValue makes WPF use the binding's FallbackValue or the property
                // default rather than a null image.
                return DependencyProperty.UnsetValue;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
