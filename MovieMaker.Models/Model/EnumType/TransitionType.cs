namespace MovieMaker.Models.Model.EnumType
{
    /// <summary>
    /// The transitions that can stand between two clips.
    /// </summary>
    public enum TransitionType
    {
        None,
        Fade,
        Dissolve,
        Wipe,
        Slide
    }
}
