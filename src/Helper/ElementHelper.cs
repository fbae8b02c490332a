/*
 * Builds a ResizeEditPropertiesModel from the effect titled "attribute" in a clip's EffectIds,
 * parsing each stored value from its string form. GetAnimationProperty only delegates to
 * GetProperty. With no such effect, the model keeps its default values.
 */
using System.Linq;
using MovieMaker.Models.JsonModels;
using MovieMaker.Models.Model.PropertyEditModel;

namespace MovieMaker.UICommon.Helper
{
    public class ElementHelper
    {
        public static ResizeEditPropertiesModel GetAnimationProperty(AddClipContent clipContent)
        {
            return GetProperty(clipContent);
        }

        public static ResizeEditPropertiesModel GetProperty(AddClipContent clipContent)
        {
            var returnModel = new ResizeEditPropertiesModel();

            var attributes = clipContent.EffectIds.FirstOrDefault(t => t.Title == "attribute");
            if (attributes != null)
            {
                // A flip is on only when the value parses to exactly 1. For example, "0" or "2"
                // gives false.
                returnModel.Flip_H = int.Parse(attributes.Property["avfilter.hflip"].ToString()) == 1;
                returnModel.Flip_V = int.Parse(attributes.Property["avfilter.vflip"].ToString()) == 1;
                // Rotate is read from the transition.fix_rotate_x key.
                returnModel.Rotate = double.Parse(attributes.Property["transition.fix_rotate_x"].ToString());
                returnModel.Scale_X = double.Parse(attributes.Property["scale.x"].ToString());
                returnModel.Scale_Y = double.Parse(attributes.Property["scale.y"].ToString());
                // Width and height are the only optional keys here and fall back to 0 when absent.
                // Every other key is read unconditionally.
                returnModel.Scale_Width = attributes.Property.ContainsKey("width") ? double.Parse(attributes.Property["width"].ToString()) : 0;
                returnModel.Scale_Height = attributes.Property.ContainsKey("height") ? double.Parse(attributes.Property["height"].ToString()) : 0;
                returnModel.Transform_X = double.Parse(attributes.Property["transform.x"].ToString());
                returnModel.Transform_Y = double.Parse(attributes.Property["transform.y"].ToString());
                returnModel.Alpha = double.Parse(attributes.Property["alpha"].ToString());
            }

            return returnModel;
        }
    }
}
