namespace TALDAVEL.Framework.Utils.Interface
{
    /// <summary>
    /// 菜单消息包
    /// </summary>
    public class NotifyMsgPackage
    {
        /// <summary>
        /// 消息类型
        /// </summary>
        public enumMsgType MsgType { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public object Content { get; set; }
    }
}
