/*
 * Builds and shows modal Dialog windows around a view, with buttons, title and size taken from
 * DialogOptions. Overloads can add an accept-time validation callback, live error display through
 * IErrorInfoDialogView, and a yes/no confirmation before closing. The last dialog shown is kept in
 * a field that Close and the error handler act on.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MovieMaker.Themes;
using MovieMaker.Translation;

namespace MovieMaker.UICommon.Dialog
{
    /// <summary>
    /// Dialog用ViewModel
    /// </summary>
    public class DialogViewMode
    {
        /// <summary>
        /// Each ShowView replaces this, so Close and error updates reach only the most recently
        /// opened dialog.
        /// </summary>
        private Dialog _dialogWindow = null;
        public bool? ShowView(Window owner, UserControl view, DialogOptions options)
        {
            _dialogWindow = new Dialog();
            _dialogWindow.View = view;
            // Only this overload falls back to the application's main window when no owner is
            // given.
            _dialogWindow.Owner = owner == null? Application.Current.MainWindow: owner;
            if (options != null) { this.SetDialogOptions(_dialogWindow, options); }
            var ret = _dialogWindow.ShowDialog();
            // IsCancelled maps a cancel to null, which callers can tell apart from a false
            // rejection.
            return _dialogWindow.IsCancelled ? (bool?)null : ret;
        }
        public void Close()
        {
            // Dispatcher.Invoke runs the close on the dialog's UI thread, so Close may be called
            // from a worker thread; it blocks until the close has run.
            _dialogWindow?.Dispatcher.Invoke(new Action(()=>
            {
                _dialogWindow?.Close();
            }));
        }

        public bool? ShowView(Window owner, UserControl view, DialogOptions options, Func<bool> validationAction)
        {
            _dialogWindow = new Dialog();
            _dialogWindow.View = view;
            _dialogWindow.Owner = owner;
            // Accept is vetoed when validationAction returns false; with a null action the dialog
            // always accepts.
            _dialogWindow.ValidateDialog += (sender, e) =>
            {/* 承認時の検証を行う場合は本メソッドにより検証処理を記入・修正を行うことができる。*/
                e.Cancel = false;
                if (validationAction != null)
                {
                    e.Cancel = !validationAction();
                }
            };
            // This is set before the options are applied, so button types that do not touch
            // IsEnabled leave Accept enabled.
            _dialogWindow.buttonAccept.IsEnabled = true;

            if (options != null) { this.SetDialogOptions(_dialogWindow, options); }
            var ret = _dialogWindow.ShowDialog();
            return _dialogWindow.IsCancelled? (bool?)null: ret;
        }

        public bool? ShowView(Window owner, IErrorInfoDialogView view, DialogOptions options, System.ComponentModel.IDataErrorInfo errorInfo)
        {
            _dialogWindow = new Dialog();
            _dialogWindow.View = view as DependencyObject;
            _dialogWindow.Owner = owner;
            // Subscribing before raising lets the initial errors disable Accept and show the
            // warning icon straight away.
            view.ErrorInfoChanged += View_ErrorInfoChanged;
            // Requires errorInfo and its Error string to be non-null.
            if (errorInfo.Error.Length > 0)
            {
                view.RaiseErrorInfoChanged(errorInfo);
            }
            // Closing these dialogs asks for confirmation through DialogWindow_CanCloseDialog.
            _dialogWindow.CanCloseDialog += DialogWindow_CanCloseDialog;
            if (options != null) { this.SetDialogOptions(_dialogWindow, options); }
            // Unlike the first two overloads, these return ShowDialog's result without mapping
            // IsCancelled to null.
            return _dialogWindow.ShowDialog();
        }

        public bool? ShowView(Window owner, IErrorInfoDialogView view, DialogOptions options, Func<bool> validationAction, System.ComponentModel.IDataErrorInfo errorInfo)
        {
            _dialogWindow = new Dialog();
            _dialogWindow.View = view as DependencyObject;
            _dialogWindow.Owner = owner;
            _dialogWindow.ValidateDialog += (sender, e) =>
            {/* 承認時の検証を行う場合は本メソッドにより検証処理を記入・修正を行うことができる。*/
                e.Cancel = false;
                if (validationAction != null)
                {
                    e.Cancel = !validationAction();
                }
            };
            view.ErrorInfoChanged += View_ErrorInfoChanged;
            if(errorInfo.Error.Length > 0)
            {
                view.RaiseErrorInfoChanged(errorInfo);
            }
            _dialogWindow.CanCloseDialog += DialogWindow_CanCloseDialog;
            if (options != null) { this.SetDialogOptions(_dialogWindow, options); }
            return _dialogWindow.ShowDialog();
        }

        private void View_ErrorInfoChanged(ErrorInfoChangedEventArgs e)
        {
            if(e.ErrorInfo == null)
            {
                return;
            }
            // Error updates that arrive before any dialog exists are ignored.
            if(_dialogWindow == null)
            {
                return;
            }
            // Any non-null error update marks the dialog dirty, even one that clears all errors.
            _dialogWindow.IsDirty = true;
            // Error "" enables Accept and hides the icon; "Name required" disables Accept and
            // shows the icon with that text as its tooltip.
            _dialogWindow.buttonAccept.IsEnabled = e.ErrorInfo.Error.Length == 0;
            _dialogWindow.imageValidation.Visibility = e.ErrorInfo.Error.Length > 0 ? Visibility.Visible : Visibility.Hidden;
            _dialogWindow.imageValidation.ToolTip = e.ErrorInfo.Error;
        }

        /// <summary>
        /// CanCloseDialogで閉じるを実行すると確認メッセージが出る。
        /// </summary>
        private void DialogWindow_CanCloseDialog(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A Yes/No confirmation with a localized title and an empty message body.
            DialogOptions confirmOption = new DialogOptions()
            {
                AllowResize = false,
                DialogTitle = LanguageExtend._T("DialogViewMode_Confirm_Cancel_Title"),
                DialogMessage = "",
                Buttons = ButtonType.YesNo
            };
            System.Windows.Input.Mouse.SetCursor(System.Windows.Input.Cursors.Wait);
            var messageView = new MessageView(confirmOption.DialogMessage);
            var dialogWindow = new Dialog();
            dialogWindow.View = messageView;
            // The confirmation is owned by the tracked dialog rather than by the sender.
            dialogWindow.Owner = _dialogWindow;
            SetDialogOptions(dialogWindow, confirmOption);
            // Yes returns true, so Cancel is false and the first dialog closes; No keeps it open.
            e.Cancel = !dialogWindow.ShowDialog().Value;//「いいえ」が押されたらダイアログ維持（閉じない）
        }

        private void SetDialogOptions(Dialog dialogWindow, DialogOptions options)
        {
            // Null options leave the Dialog's own defaults in place.
            if(options == null)
            {
                return;
            }
            // The dialog can be resized only when the options allow it.
            dialogWindow.ResizeMode = options.AllowResize ? ResizeMode.CanResize : ResizeMode.NoResize;
            // A null title falls back to the localized default title.
            dialogWindow.Title = options.DialogTitle ?? LanguageExtend._T("DialogViewMode_Default_Title");
            switch(options.Buttons)
            {
                // Only the accept button stays visible, relabeled OK and given a uniform margin.
                case ButtonType.OK:
                    {
                        dialogWindow.buttonAccept.Content = LanguageExtend._T("Common_OK");
                        dialogWindow.buttonAccept.Margin = new Thickness(10);
                        dialogWindow.buttonAccept.IsEnabled = true;
                        dialogWindow.buttonReject.Visibility = Visibility.Collapsed;
                        dialogWindow.buttonCancel.Visibility = Visibility.Collapsed;
                    }
                    break;
                case ButtonType.OKCancel:
                    {
                        dialogWindow.buttonAccept.Content = LanguageExtend._T("Common_OK");
                        dialogWindow.buttonCancel.Content = LanguageExtend._T("Common_Cancel");
                        // Focus starts on Cancel, so Enter does not confirm by accident.
                        dialogWindow.buttonCancel.Focus();
                        dialogWindow.buttonReject.Visibility = Visibility.Collapsed;
                    }
                    break;
                case ButtonType.YesNo:
                    {

                        dialogWindow.buttonAccept.Content = LanguageExtend._T("Common_Yes");
                        dialogWindow.buttonReject.Content = LanguageExtend._T("Common_No");
                        dialogWindow.buttonAccept.IsEnabled = true;
                        // The default focus is No.
                        dialogWindow.buttonReject.Focus();
                        dialogWindow.buttonReject.Visibility = Visibility.Visible;
                        dialogWindow.buttonCancel.Visibility = Visibility.Collapsed;
                    }
                    break;
                case ButtonType.YesNoCancel:
                    {
                        dialogWindow.buttonAccept.Content = LanguageExtend._T("Common_Yes");
                        dialogWindow.buttonReject.Content = LanguageExtend._T("Common_No");
                        dialogWindow.buttonCancel.Content = LanguageExtend._T("Common_Cancel");
                        dialogWindow.buttonAccept.IsEnabled = true;
                        // The Cancel button's visibility is not changed here; focus starts on Yes.
                        dialogWindow.buttonAccept.Focus();
                        dialogWindow.buttonReject.Visibility = Visibility.Visible;
                    }
                    break;

                // Continue and Exit reuse the accept and reject buttons; Cancel is hidden.
                case ButtonType.ContinueExit:
                    {
                        dialogWindow.buttonAccept.Content = LanguageExtend._T("Common_Continue");
                        dialogWindow.buttonReject.Content = LanguageExtend._T("Common_Exit");

                        dialogWindow.buttonAccept.IsEnabled = true;
                        dialogWindow.buttonAccept.Focus();
                        dialogWindow.buttonReject.Visibility = Visibility.Visible;
                        dialogWindow.buttonCancel.Visibility = Visibility.Collapsed;
                    }
                    break;
                case ButtonType.DeleteCancel:
                    {

                        dialogWindow.buttonAccept.Content = LanguageExtend._T("Common_Delete");
                        dialogWindow.buttonCancel.Content = LanguageExtend._T("Common_Cancel");
                        // Focus starts on Cancel so a delete is never the default action.
                        dialogWindow.buttonCancel.Focus();
                        dialogWindow.buttonReject.Visibility = Visibility.Collapsed;
                    }
                    break;
            }
            // A size is applied only when both dimensions are non-zero. For example 400×200 fixes
            // the minimum width at 400 and the minimum height at 200, and SizeToContent.Height
            // then lets the height follow the content.
            if (options.DialogSize.Width != 0 && options.DialogSize.Height != 0)
            {
                dialogWindow.Width = dialogWindow.MinWidth = options.DialogSize.Width;
                dialogWindow.Height = dialogWindow.MinHeight = options.DialogSize.Height;
                dialogWindow.SizeToContent = SizeToContent.Height;
            }
        }
    }
}
