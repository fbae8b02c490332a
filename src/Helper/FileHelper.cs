/*
 * Copies a material's HTML file into the temp cache as "{filterId}.HTML", overwriting any earlier
 * copy. If a full-screen page exists, it is copied as "{filterId}_fullscreen.HTML". The temp path
 * is returned even when PlayUrl does not exist and nothing was copied.
 */
using MovieMaker.Common.Utls;
using MovieMaker.Models;
using System.IO;

namespace MovieMaker.UICommon.Helper
{
    public class FileHelper
    {
        public static string CopyHtml(MaterialModel model, string filterId)
        {
            // The cache directory is created first because File.Copy needs the target folder to
            // exist.
            if (!Directory.Exists(PathUtils.TempFilesCachPath))
                Directory.CreateDirectory(PathUtils.TempFilesCachPath);
            string tempHtmlPath = Path.Combine(PathUtils.TempFilesCachPath, string.Format("{0}.HTML", filterId));
            if (File.Exists(model.PlayUrl))
            {
                File.Copy(model.PlayUrl, tempHtmlPath, true);
            }
            if(!string.IsNullOrEmpty(model.FullScreenUrl) && File.Exists(model.FullScreenUrl))
            {
                string tempFullscreenHtml = Path.Combine(PathUtils.TempFilesCachPath, filterId + "_fullscreen.HTML");
                File.Copy(model.FullScreenUrl, tempFullscreenHtml, true);
            }
            return tempHtmlPath;
        }
    }
}
