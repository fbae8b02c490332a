/*
 * Event data for ErrorInfoChanged that carries the IDataErrorInfo whose Error string drives the
 * dialog's validation display.
 */
using System;

namespace MovieMaker.UICommon.Dialog
{
    public class ErrorInfoChangedEventArgs : EventArgs
    {
        public System.ComponentModel.IDataErrorInfo ErrorInfo { get; private set; }
        public ErrorInfoChangedEventArgs(System.ComponentModel.IDataErrorInfo errorInfo)
        {
            this.ErrorInfo = errorInfo;
        }
    }
}
