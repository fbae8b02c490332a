/*
 * Settings for a dialog (title, message, buttons, icon, resizing and size), with the size
 * defaulting to 520 by 244.
 */
using System;
using System.Windows;

namespace MovieMaker.UICommon.Dialog
{
    public class DialogOptions
    {
        public DialogOptions()
        {
            DialogSize = new Size(520, 244);
        }
        public string DialogTitle { get; set; }
        public string DialogMessage { get; set; }
        public bool AllowResize { get; set; }
        public ButtonType Buttons { get; set; }
        public Uri IconUri { get; set; }
        public Size DialogSize { get; set; }
    }
}
