namespace MovieMaker.Models
{
    /// <summary>
    /// A material of the library; an HTML material plays from PlayUrl and may have a full-screen
    /// page at FullScreenUrl.
    /// </summary>
    public class MaterialModel
    {
        public string PlayUrl { get; set; }
        public string FullScreenUrl { get; set; }
    }
}
