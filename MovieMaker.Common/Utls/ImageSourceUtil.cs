using System;
using System.IO;
using System.Windows.Media.Imaging;

namespace MovieMaker.Common.Utls
{
    public class ImageSourceUtil
    {
        private const int ThumbWidth = 160;

        /// <summary>
        /// The file is read whole at load, so it is not held open afterwards.
        /// </summary>
        public static BitmapImage GetImageSource(string path)
        {
            return Load(path, 0);
        }

        /// <summary>
        /// Writes a small PNG of the image to a new file under TempFilesCachPath and returns that
        /// file's path; a file that can't be decoded throws.
        /// </summary>
        public static string GetThumbImage(string path)
        {
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(Load(path, ThumbWidth)));
            Directory.CreateDirectory(PathUtils.TempFilesCachPath);
            string thumbPath = Path.Combine(PathUtils.TempFilesCachPath, Guid.NewGuid().ToString("N") + ".png");
            using (var stream = File.Create(thumbPath))
            {
                encoder.Save(stream);
            }
            return thumbPath;
        }

        private static BitmapImage Load(string path, int decodePixelWidth)
        {
            var image = new BitmapImage();
            using (var stream = File.OpenRead(path))
            {
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.DecodePixelWidth = decodePixelWidth;
                image.StreamSource = stream;
                image.EndInit();
            }
            image.Freeze();
            return image;
        }
    }
}
