/*
 * A borderless, half-transparent black window that dims what lies under it while an IModalWindow
 * is shown above it. Once the mask has rendered, it becomes the owner of the modal window and
 * shows it. When that window closes, its Result goes to the optional callback and completes the
 * task from ShowDialog, and the mask closes itself. ShowDialog must be the entry point, because it
 * creates the completion source that the close handler completes.
 */
using MovieMaker.UICommon.Infrastructure;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MovieMaker.UICommon.CustomControls
{
    public class MaskPanel: Window
    {
        private TaskCompletionSource<bool> _dialogTaskCompletionSource;
        IModalWindow modalWindow;
        public Action<bool> OnwindowClosed;
        /// <summary>
        /// Guards against showing the modal window more than once if ContentRendered repeats.
        /// </summary>
        bool _isShow;
        private MaskPanel()
        {
            this.WindowStyle = WindowStyle.None;
            this.AllowsTransparency = true;
            this.ShowInTaskbar = false;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // The mask takes no mouse input; it only dims.
            this.IsHitTestVisible = false;

            this.Background = Brushes.Black;
            this.Opacity = 0.5;
            this.Content = new Canvas();
            this.ContentRendered += MaskPanel_ContentRendered;

        }

        private void MaskPanel_ContentRendered(object sender, EventArgs e)
        {
            if (!_isShow)
            {
                // Only an IModalWindow that is also a WPF Window is shown here.
                if (this.modalWindow is Window window)
                {
                    _isShow = true;
                    // Owning the modal window from the mask keeps it above the dimmed layer.
                    window.Owner = this;
                    window.Closed += CorrentWindow_Closed;
                    window.Show();
                }
            }
        }

        public MaskPanel(double width, double height, IModalWindow correntWindow) :this()
        {
            //ウィンドウのサイズとおき方
            this.Width = width;
            this.Height = height;
            this.modalWindow = correntWindow;
        }

        public MaskPanel(double width, double height, IModalWindow correntWindow,Action<bool> windowClosed) :this(width,height,correntWindow)
        {
            this.OnwindowClosed = windowClosed;
        }

        public async Task<bool> ShowDialog()
        {
            this._dialogTaskCompletionSource = new TaskCompletionSource<bool>();
            this.Show();
            // Brings the underlying owner forward right after the mask appears.
            this.Owner?.Activate();
            return await this._dialogTaskCompletionSource.Task;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Unhooks the handlers and the callback so the closed mask keeps no references.
            this.ContentRendered -= MaskPanel_ContentRendered;
            this.OnwindowClosed = null;

            if (this.modalWindow is Window window)
            {
                window.Closed -= CorrentWindow_Closed;
                window = null;
            }
            this.Owner?.Activate();
        }

        private void CorrentWindow_Closed(object sender, EventArgs e)
        {
            try
            {
                // A null Result counts as false, for both the callback and the task; the callback
                // runs first.
                OnwindowClosed?.Invoke((sender as IModalWindow).Result.GetValueOrDefault());
                _dialogTaskCompletionSource.SetResult((sender as IModalWindow).Result.GetValueOrDefault());
            }
            finally
            {
                // The finally block closes the mask even if the callback or SetResult throws.
                this.Close();
            }
        }
    }
}
