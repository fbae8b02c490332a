/*
 * Code-behind for a user control that shows the message passed to its constructor.
 */
using System.Windows.Controls;

namespace MovieMaker.UICommon.Dialog
{
    /// <summary>
    /// MessageView.xaml の相互作用ロジック
    /// </summary>
    public partial class MessageView : UserControl
    {
        public MessageView(string message)
        {
            InitializeComponent();
            this.textBlockMessage.Text = message;
        }
    }
}
