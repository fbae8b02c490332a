/*
 * Contract for showing content modally over a main MetroView, with an awaitable boolean result, an
 * optional close callback, and control of the dimming shadow.
 */
using MovieMaker.MVVM;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace MovieMaker.UICommon.ITF
{
    public interface IShowModalBox
    {
        /// <summary>
        /// The main view must be set before boxes are shown over it.
        /// </summary>
        void SetMainWindow(MetroView in_view);

        Task<bool> ShowModalBoxAsync(FrameworkElement contentElement);

        Task<bool> ShowModalBoxAsync(FrameworkElement contentElement , Action<bool> windowClosed);
        void ControlShadow(bool isVisible);
    }
}
