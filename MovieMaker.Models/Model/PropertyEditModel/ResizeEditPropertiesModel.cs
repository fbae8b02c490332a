namespace MovieMaker.Models.Model.PropertyEditModel
{
    /// <summary>
    /// The flip, rotation, scale, position and opacity of a clip as the property editor shows them.
    /// </summary>
    public class ResizeEditPropertiesModel
    {
        public bool Flip_H { get; set; }
        public bool Flip_V { get; set; }
        public double Rotate { get; set; }
        public double Scale_X { get; set; }
        public double Scale_Y { get; set; }
        public double Scale_Width { get; set; }
        public double Scale_Height { get; set; }
        public double Transform_X { get; set; }
        public double Transform_Y { get; set; }
        public double Alpha { get; set; }
    }
}
