/*
 * Checks that _T gives the string table's English text for a known key and returns an unknown key
 * unchanged.
 */
using MovieMaker.Translation;
using Xunit;

namespace MovieMaker.UICommon.Tests
{
    public class LanguageExtendTests
    {
        [Fact]
        public void T_GivesTheEnglishTextOrTheUnknownKey()
        {
            Assert.Equal("Discard your changes?", LanguageExtend._T("DialogViewMode_Confirm_Cancel_Title"));
            Assert.Equal("Common_Unknown", LanguageExtend._T("Common_Unknown"));
        }
    }
}
