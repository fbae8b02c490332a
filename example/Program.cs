using MovieMaker.UICommon.Dialog;
using System;
using System.Windows;
using System.Windows.Controls;

namespace MovieMaker.UICommon.Example
{
    public static class Program
    {
        /// <summary>
        /// Opens a main window with one button; a click asks a Yes/No/Cancel question and puts the
        /// answer on the button.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var app = new Application();
            var button = new Button { Content = "Ask", Margin = new Thickness(40) };
            button.Click += (sender, e) =>
            {
                bool? answer = new DialogService().ShowMessageDialog(new DialogOptions
                {
                    DialogMessage = "Save the changes to the project?",
                    Buttons = ButtonType.YesNoCancel
                });
                button.Content = answer.HasValue ? answer.Value.ToString() : "Cancelled";
            };
            app.Run(new Window { Title = "MovieMaker.UICommon example", Width = 320, Height = 200, Content = button });
        }
    }
}
