namespace MovieMaker.UICommon.Infrastructure
{
    /// <summary>
    /// A window hosted by MaskPanel, which reads Result when it closes.
    /// </summary>
    public interface IModalWindow
    {
        //
        // 摘要:
        //     Shows the modal window.
        void Show();
        //
        // 摘要:
        //     Gets the result value of this modal window.
        //
        // 返回结果:
        //     The result value of this modal window.
        bool? Result { get; }

    }
}
