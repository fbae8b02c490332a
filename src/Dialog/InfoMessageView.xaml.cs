/*
 * Code-behind for a user control that shows one informational text, set through the string
 * constructor.
 */
using System.Windows.Controls;

namespace MovieMaker.UICommon.Dialog
{
    /// <summary>
    /// InfoMessageView.xaml の相互作用ロジック
    /// </summary>
    public partial class InfoMessageView : UserControl
    {
        public InfoMessageView()
        {
            this.InitializeComponent();
        }

        public InfoMessageView(string info):this()
        {
            this.TxtBlockInfo.Text = info;
        }
    }
}
