/*
 * Each method picks an owner window, the first active application window or else the main window.
 * It sets the wait cursor and shows either a given view or a MessageView built from the message
 * through a new DialogViewMode, returning its nullable result. Only the first ShowMessageDialog
 * marshals onto the application dispatcher; the others run on the calling thread.
 * ShowErrorMsgDialog builds OK-only options with a translated title.
 */
using MovieMaker.Translation;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System;

namespace MovieMaker.UICommon.Dialog
{
    public class DialogService : IDialogService
    {
        public bool? ShowMessageDialog(DialogOptions options)
        {
            // The lambda captures result, and Invoke is synchronous, so result is set before the
            // return below.
            bool? result = null;
            Window ownerWindow = null;
            Application.Current.Dispatcher.Invoke(() =>
            {
                ownerWindow = Application.Current.Windows.OfType<Window>().FirstOrDefault(t => t.IsActive) ??
                              Application.Current.MainWindow;
                Mouse.SetCursor(Cursors.Wait);
                // The owner lookup is done inside the dispatcher call because it reads the
                // application's window list.
                result = new DialogViewMode().ShowView(ownerWindow, new MessageView(options.DialogMessage), options);
            });

            return result;
        }

        public bool? ShowErrorMsgDialog(string errorMsg)
        {
            var options = new DialogOptions()
            {
                DialogTitle = LanguageExtend._T("Common_Error"),
                Buttons = ButtonType.OK,
                DialogMessage = errorMsg
            };
            return ShowMessageDialog(options);

        }

        public bool? ShowMessageDialog(DialogOptions options, out DialogViewMode dialogView)
        {
            var ownerWindow = Application.Current.Windows.OfType<Window>().FirstOrDefault(t => t.IsActive) ??
                              Application.Current.MainWindow;
            Mouse.SetCursor(Cursors.Wait);
            // The instance is passed back through the out parameter so the caller can read its
            // state once ShowView returns.
            dialogView = new DialogViewMode();
            return dialogView.ShowView(ownerWindow, new MessageView(options.DialogMessage), options);
        }

        public bool? ShowMessageDialog(Window owner, DialogOptions options)
        {
            // The fallback owner is looked up even when owner is supplied, but it is used only
            // when owner is null.
            var ownerWindow = Application.Current.Windows.OfType<Window>().FirstOrDefault(t => t.IsActive) ??
                              Application.Current.MainWindow;
            Mouse.SetCursor(Cursors.Wait);
            return new DialogViewMode().ShowView(owner ?? ownerWindow, new MessageView(options.DialogMessage), options);
        }
        public bool? ShowView(UserControl view, DialogOptions options)
        {
            var ownerWindow = Application.Current.Windows.OfType<Window>().FirstOrDefault(t => t.IsActive) ??
                              Application.Current.MainWindow;
            Mouse.SetCursor(Cursors.Wait);
            return new DialogViewMode().ShowView(ownerWindow, view, options);
        }

        public bool? ShowView(UserControl view, DialogOptions options, Func<bool> validationAction)
        {
            var ownerWindow = Application.Current.Windows.OfType<Window>().FirstOrDefault(t => t.IsActive) ??
                              Application.Current.MainWindow;
            Mouse.SetCursor(Cursors.Wait);
            return new DialogViewMode().ShowView(ownerWindow, view, options, validationAction);
        }

        public bool? ShowView(IErrorInfoDialogView view, DialogOptions options, IDataErrorInfo errorInfo)
        {
            var ownerWindow = Application.Current.Windows.OfType<Window>().FirstOrDefault(t => t.IsActive) ??
                              Application.Current.MainWindow;
            Mouse.SetCursor(Cursors.Wait);
            // The error-info overloads hand the IDataErrorInfo source to DialogViewMode with the
            // view. The last overload also passes a validation callback.
            return new DialogViewMode().ShowView(ownerWindow, view, options, errorInfo);
        }

        public bool? ShowView(IErrorInfoDialogView view, DialogOptions options, Func<bool> validationAction, IDataErrorInfo errorInfo)
        {
            var ownerWindow = Application.Current.Windows.OfType<Window>().FirstOrDefault(t => t.IsActive) ??
                              Application.Current.MainWindow;
            Mouse.SetCursor(Cursors.Wait);
            return new DialogViewMode().ShowView(ownerWindow, view, options, validationAction, errorInfo);
        }
    }
}
