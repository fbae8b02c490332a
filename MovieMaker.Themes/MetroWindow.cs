using System.Windows;

namespace MovieMaker.Themes
{
    /// <summary>
    /// The base window of the editor's windows and dialogs.
    /// </summary>
    public class MetroWindow : Window
    {
    }
}
