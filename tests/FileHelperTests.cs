/*
 * Checks that FileHelper.CopyHtml copies a material's play page and full-screen page into
 * TempFilesCachPath, named by the filter id. It also checks that a missing play file still returns
 * the target path without creating that file.
 */
using System;
using System.IO;
using MovieMaker.Common.Utls;
using MovieMaker.Models;
using MovieMaker.UICommon.Helper;
using Xunit;

namespace MovieMaker.UICommon.Tests
{
    public class FileHelperTests
    {
        [Fact]
        public void CopyHtml_CopiesPlayAndFullScreenPagesUnderTheFilterId()
        {
            // A fresh id on each run keeps these copies from meeting files left by other runs.
            string filterId = "uicommon-test-" + Guid.NewGuid().ToString("N");
            string playUrl = Path.GetTempFileName();
            string fullScreenUrl = Path.GetTempFileName();
            string expected = Path.Combine(PathUtils.TempFilesCachPath, filterId + ".HTML");
            string expectedFullScreen = Path.Combine(PathUtils.TempFilesCachPath, filterId + "_fullscreen.HTML");
            try
            {
                File.WriteAllText(playUrl, "<p>play</p>");
                File.WriteAllText(fullScreenUrl, "<p>full screen</p>");

                string path = FileHelper.CopyHtml(new MaterialModel { PlayUrl = playUrl, FullScreenUrl = fullScreenUrl }, filterId);

                Assert.Equal(expected, path);
                Assert.Equal("<p>play</p>", File.ReadAllText(path));
                Assert.Equal("<p>full screen</p>", File.ReadAllText(expectedFullScreen));

                // The first copy is deleted first, so the File.Exists check below sees only what
                // the second call wrote.
                File.Delete(expected);
                path = FileHelper.CopyHtml(new MaterialModel { PlayUrl = playUrl + ".missing" }, filterId);

                Assert.Equal(expected, path);
                Assert.False(File.Exists(path));
            }
            finally
            {
                // File.Delete does not throw on a missing file, so this cleanup works whichever
                // step failed.
                File.Delete(playUrl);
                File.Delete(fullScreenUrl);
                File.Delete(expected);
                File.Delete(expectedFullScreen);
            }
        }
    }
}
