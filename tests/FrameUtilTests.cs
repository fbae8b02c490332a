/*
 * Checks the 25 fps timecode round trip, and that text of the wrong shape gives 0.
 */
using MovieMaker.Common.Utls;
using Xunit;

namespace MovieMaker.UICommon.Tests
{
    public class FrameUtilTests
    {
        [Fact]
        public void ConvertToStringAndConvertToFrame_UndoEachOther()
        {
            // This is 93079 frames: 3723 whole seconds give 01:02:03, and the remainder 4 is the
            // frame.
            int frames = (1 * 3600 + 2 * 60 + 3) * 25 + 4;

            Assert.Equal("01:02:03:04", FrameUtil.ConvertToString(frames));
            Assert.Equal(frames, FrameUtil.ConvertToFrame("01:02:03:04"));
        }

        [Fact]
        public void ConvertToFrame_OtherShape_GivesZero()
        {
            Assert.Equal(0, FrameUtil.ConvertToFrame("00:01:02"));
            Assert.Equal(0, FrameUtil.ConvertToFrame("00:01:xx:02"));
        }
    }
}
