/*
 * Checks that ElementHelper.GetProperty fills a ResizeEditPropertiesModel from the clip effect
 * titled "attribute". Each field should come from its own key, width and height are optional,
 * other effects are ignored, and a missing required key should raise a KeyNotFoundException. Each
 * test builds its clip through the two helpers below.
 */
using System.Collections.Generic;
using MovieMaker.Models.JsonModels;
using MovieMaker.UICommon.Helper;
using Xunit;

namespace MovieMaker.UICommon.Tests
{
    public class ElementHelperTests
    {
        /// <summary>
        /// A "blur" effect comes first, so the tests expect the effect to be found by its title,
        /// not by its position in the list.
        /// </summary>
        private static AddClipContent ClipWithAttributes(Dictionary<string, object> property)
        {
            var clip = new AddClipContent();
            clip.EffectIds.Add(new EffectContent { Title = "blur", Property = new Dictionary<string, object>() });
            clip.EffectIds.Add(new EffectContent { Title = "attribute", Property = property });
            return clip;
        }

        /// <summary>
        /// The values are strings and each one differs, so a field read from the wrong key fails
        /// its assertion. A new dictionary is built on each call, so a test can remove keys freely.
        /// </summary>
        private static Dictionary<string, object> AllKeys()
        {
            return new Dictionary<string, object>
            {
                ["avfilter.hflip"] = "1",
                ["avfilter.vflip"] = "0",
                ["transition.fix_rotate_x"] = "90",
                ["scale.x"] = "1.5",
                ["scale.y"] = "2.5",
                ["width"] = "640",
                ["height"] = "360",
                ["transform.x"] = "10",
                ["transform.y"] = "20",
                ["alpha"] = "0.75",
            };
        }

        [Fact]
        public void GetProperty_ReadsEachFieldFromItsOwnKey()
        {
            var model = ElementHelper.GetProperty(ClipWithAttributes(AllKeys()));

            Assert.True(model.Flip_H);
            Assert.False(model.Flip_V);
            Assert.Equal(90, model.Rotate);
            Assert.Equal(1.5, model.Scale_X);
            Assert.Equal(2.5, model.Scale_Y);
            Assert.Equal(640, model.Scale_Width);
            Assert.Equal(360, model.Scale_Height);
            Assert.Equal(10, model.Transform_X);
            Assert.Equal(20, model.Transform_Y);
            Assert.Equal(0.75, model.Alpha);

            // The tests treat width and height as optional. Without them the size fields stay 0,
            // while the other keys are still read.
            var withoutSize = AllKeys();
            withoutSize.Remove("width");
            withoutSize.Remove("height");
            model = ElementHelper.GetProperty(ClipWithAttributes(withoutSize));
            Assert.Equal(0, model.Scale_Width);
            Assert.Equal(0, model.Scale_Height);
            Assert.Equal(1.5, model.Scale_X);
        }

        [Fact]
        public void GetProperty_WithoutAttributeEffect_GivesDefaults()
        {
            var clip = new AddClipContent();
            // All keys sit under a title other than "attribute", so every field is expected to
            // keep its default.
            clip.EffectIds.Add(new EffectContent { Title = "blur", Property = AllKeys() });

            var model = ElementHelper.GetProperty(clip);

            Assert.False(model.Flip_H);
            Assert.Equal(0, model.Rotate);
            Assert.Equal(0, model.Scale_Width);
            Assert.Equal(0, model.Alpha);
        }

        [Fact]
        public void GetProperty_MissingRequiredKey_Throws()
        {
            var property = AllKeys();
            // Unlike width and height, alpha is required, so removing it alone should throw.
            property.Remove("alpha");

            Assert.Throws<KeyNotFoundException>(() => ElementHelper.GetProperty(ClipWithAttributes(property)));
        }
    }
}
