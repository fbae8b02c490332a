using MovieMaker.Themes;

namespace MovieMaker.MVVM
{
    /// <summary>
    /// The application's main window, over which modal boxes are shown.
    /// </summary>
    public class MetroView : MetroWindow
    {
    }
}
