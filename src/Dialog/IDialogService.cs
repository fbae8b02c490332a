/*
 * Shared dialog contracts: the button layouts, the view interface for reporting validation errors,
 * and a service that shows messages and views modally and returns nullable results.
 */
using System.Windows.Controls;
using System.Windows;

namespace MovieMaker.UICommon.Dialog
{
    /// <summary>
    /// Each value selects the button labels, visibility and default focus that
    /// DialogViewMode.SetDialogOptions applies.
    /// </summary>
    public enum ButtonType
    {
        OK, OKCancel, YesNo, YesNoCancel, ContinueExit, DeleteCancel
    }

    public delegate void ErrorInfoChangedEventHandler(ErrorInfoChangedEventArgs e);
    /// <summary>
    /// DialogViewMode subscribes to ErrorInfoChanged and then calls RaiseErrorInfoChanged once when
    /// errors already exist at open time.
    /// </summary>
    public interface IErrorInfoDialogView
    {
        event ErrorInfoChangedEventHandler ErrorInfoChanged;
        void RaiseErrorInfoChanged(System.ComponentModel.IDataErrorInfo info);
    }

    /// <summary>
    /// Dialog用インターフェース
    /// </summary>
    public interface IDialogService
    {
        bool? ShowMessageDialog(DialogOptions options);
        bool? ShowErrorMsgDialog(string errorMsg);
        bool? ShowMessageDialog(DialogOptions options, out DialogViewMode dialogView);
        bool? ShowMessageDialog(Window owner, DialogOptions options);
        bool? ShowView(UserControl view, DialogOptions options);
        bool? ShowView(UserControl view, DialogOptions options, System.Func<bool> validationAction);
        bool? ShowView(IErrorInfoDialogView view, DialogOptions options, System.ComponentModel.IDataErrorInfo errorInfo);
        bool? ShowView(IErrorInfoDialogView view, DialogOptions options, System.Func<bool> validationAction, System.ComponentModel.IDataErrorInfo errorInfo);
    }
}
