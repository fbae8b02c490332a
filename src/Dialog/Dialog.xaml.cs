/*
 * Hosts a view in a window and closes it with a three-state result: true for accept, false for
 * reject, and null for cancel (Escape, cancel, close button or the bound command). Accept paths
 * first raise ValidateDialog, and a handler that leaves Cancel set keeps the window open.
 * Window_Loaded resets IsCancelled to true and IsDirty to false, so content must be marked dirty
 * after loading. When the window closes while both flags are set, CanCloseDialog handlers can veto
 * the close.
 */
using MovieMaker.Themes;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace MovieMaker.UICommon.Dialog
{
    /// <summary>
    /// Dialog.xaml 的交互逻辑
    /// </summary>
    public partial class Dialog : MetroWindow
    {
        public static readonly DependencyProperty ButtonPanelVisibilityProperty =
            DependencyProperty.Register(nameof(ButtonPanelVisibility), typeof(Visibility), typeof(Dialog),
                new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty ViewProperty =
            DependencyProperty.Register(nameof(View), typeof(DependencyObject), typeof(Dialog),
                new UIPropertyMetadata(null));

        public Dialog()
        {
            InitializeComponent();
        }

        public event EventHandler<CancelEventArgs> ValidateDialog;
        public event EventHandler<CancelEventArgs> CanCloseDialog;

        public Visibility ButtonPanelVisibility
        {
            get { return (Visibility) GetValue(ButtonPanelVisibilityProperty); }
            set { SetValue(ButtonPanelVisibilityProperty, value); }
        }

        public DependencyObject View
        {
            get { return (DependencyObject)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        public bool IsCancelled { get; private set; }

        public bool IsDirty { get; set; }

        /// <summary>
        /// Returns true when there are no subscribers or when Cancel is still false after every
        /// handler has run on the one shared args object. Window_Closing uses this result to let
        /// the close proceed.
        /// </summary>
        bool OnCanCloseDialog()
        {
            var handler = CanCloseDialog;
            var cancel = false;
            if (handler != null)
            {
                var e = new CancelEventArgs();
                handler(this, e);
                cancel = e.Cancel;
            }
            return !cancel;
        }

        /// <summary>
        /// Same scheme as OnCanCloseDialog: a false result stops the accept paths from closing the
        /// dialog.
        /// </summary>
        bool OnValidate()
        {
            var handler = ValidateDialog;
            var cancel = false;
            if (handler != null)
            {
                var e = new CancelEventArgs();
                handler(this, e);
                cancel = e.Cancel;
            }
            return !cancel;
        }

        private void CloseDialog(bool? result)
        {
            // Only a null result counts as cancelled. A reject (false) therefore closes without
            // consulting CanCloseDialog, even when IsDirty is set.
            IsCancelled = !result.HasValue;
            // Setting DialogResult closes a window shown with ShowDialog; a window opened with Show
            // throws on it, so that case is skipped and the Close call that follows closes it.
            try
            {
                DialogResult = result;
            }
            catch (InvalidOperationException)
            {
            }
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Starting as cancelled means that a close not routed through CloseDialog, such as the
            // system close, is treated as a cancel and can still be vetoed in Window_Closing.
            IsCancelled = true;
            IsDirty = false;
        }

        private void ButtonAccept_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (OnValidate())
                {
                    // The event is marked handled only when validation passes. If it fails, the
                    // dialog stays open and the key-up keeps routing.
                    e.Handled = true;
                    CloseDialog(true);
                }
            }
        }

        private void ButtonAccept_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (OnValidate())
            {
                e.Handled = true;
                CloseDialog(true);
            }
        }

        private void ButtonReject_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Only Return acts here; other keys pass through untouched.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                CloseDialog(false);
            }
        }

        private void ButtonReject_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            CloseDialog(false);
        }

        private void ButtonCancel_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                CloseDialog(null);
            }
        }

        private void ButtonCancel_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            CloseDialog(null);
        }

        private void Window_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Escape closes as a cancel without marking the event handled.
            if (e.Key == Key.Escape)
            {
                CloseDialog(null);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // The veto check runs only for a cancelled close of dirty content. For example,
            // IsDirty true with an accept leaves IsCancelled false, so the window closes without
            // asking.
            if (IsCancelled && IsDirty)
            {
                e.Cancel = !OnCanCloseDialog();
            }
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btn_Close_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            CloseDialog(null);
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Any command routed to this binding closes the dialog as a cancel.
            e.Handled = true;
            CloseDialog(null);
        }
    }
}
