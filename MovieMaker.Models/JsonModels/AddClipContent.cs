using System.Collections.Generic;

namespace MovieMaker.Models.JsonModels
{
    /// <summary>
    /// A clip on the timeline with the effects applied to it.
    /// </summary>
    public class AddClipContent
    {
        public List<EffectContent> EffectIds { get; set; } = new List<EffectContent>();
    }

    /// <summary>
    /// One effect of a clip: its title and its properties by key.
    /// </summary>
    public class EffectContent
    {
        public string Title { get; set; }
        public Dictionary<string, object> Property { get; set; }
    }
}
