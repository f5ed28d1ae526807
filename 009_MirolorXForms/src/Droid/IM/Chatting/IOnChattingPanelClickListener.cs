namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// The same three actions as IOnAppPanelItemClickListener, under Request names.
    /// </summary>
    public interface IOnChattingPanelClickListener
    {   
        /// <summary>
        /// 通知主界面开启拍照.
        /// </summary>
        void OnTakingPictureRequest();

        /// <summary>
        /// 通知弹起图片选择界面.
        /// </summary>
        void OnSelectImageReuqest();

        /// <summary>
        /// 通知弹起文件选择界面.
        /// </summary>
        void OnSelectFileRequest();
    }
}
