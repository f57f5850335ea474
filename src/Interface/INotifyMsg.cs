using System;

namespace TALDAVEL.Framework.Utils.Interface
{
    /// <summary>
    /// Setters send messages through NotifyMsgEven; getters get a reply through GetNotifyMsgEven,
    /// whose last handler's return value is the result.
    /// </summary>
    public interface INotifyMsg
    {
        /// <summary>
        /// 菜单发送消息事件
        /// </summary>
        event Action<NotifyMsgPackage> NotifyMsgEven;
        /// <summary>
        /// 菜单获取信息事件
        /// </summary>
        event Func<NotifyMsgPackage, NotifyMsgPackage> GetNotifyMsgEven;
        /// <summary>
        /// 设置菜单信息
        /// </summary>
        /// <param name="msg"></param>
        void SetNotifyMsg(NotifyMsgPackage msg);
        /// <summary>
        /// 获取菜单信息
        /// </summary>
        /// <param name="msg"></param>
        NotifyMsgPackage GetNotifyMsg(NotifyMsgPackage msg);
    }
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum enumMsgType
    {
        /// <summary>
        /// None is 0 and is the default value. New members should be added at the end so that
        /// existing numeric values do not shift.
        /// </summary>
        None,
        /// <summary>
        /// 打开工程
        /// </summary>
        OpenPrj,
        /// <summary>
        /// 关闭工程
        /// </summary>
        ClosePrj,
        /// <summary>
        /// 保存工程
        /// </summary>
        SavePrj,
        /// <summary>
        /// 另存工程
        /// </summary>
        SaveAsPrj,
        /// <summary>
        /// 重新加载底图管理
        /// </summary>
        ReloadBGGL,
        /// <summary>
        /// OpenNYYS and OpenLine have implicit values, so reordering the members changes their
        /// numbers.
        /// </summary>
        OpenNYYS,
        /// <summary>
        /// 全屏
        /// </summary>
        FullScreen,
        OpenLine,
        /// <summary>
        /// 关闭程序
        /// </summary>
        CloseSystem,
    }

}
